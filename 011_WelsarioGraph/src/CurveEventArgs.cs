/*
 * Carries the curve that a graph's curve list has just added or removed, for its events.
 */
using System;

namespace Welsario.Graph
{
    public class CurveEventArgs : EventArgs
    {
        private readonly Curve m_Curve;

        public CurveEventArgs(Curve curve)
        {
            m_Curve = curve;
        }

        public Curve Curve
        {
            get { return m_Curve; }
        }
    }
}
