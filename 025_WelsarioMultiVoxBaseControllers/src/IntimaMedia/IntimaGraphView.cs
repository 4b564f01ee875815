/*
 * Draws an orange vertical line across the full control height at each phase value, after the base
 * graph view has painted, and raises PhasesChanged whenever the phase array is replaced.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.IntimaMedia
{
    public class IntimaGraphView : Controls.CursorDragGraphView
    {
        public event EventHandler PhasesChanged;

        private float[] phases = new float[0];

        public IntimaGraphView()
            : base()
        {
        }


        public float[] Phases
        {
            get { return phases; }
            set
            {
                phases = value;
                // Fires only when the array itself is reassigned; changing elements inside it
                // raises no event.
                if (PhasesChanged != null)
                    PhasesChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            foreach (float phase in phases)
            {
                e.Graphics.DrawLine(Pens.Orange, XToClient(phase), 0,
                    XToClient(phase), Height);
            }
        }
    }
}
