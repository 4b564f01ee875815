/*
 * Shared parameter holder for the pyramid sharpening filters: edge gain, lateral factor, p and the
 * two level counts. Each setter stores the value and then raises ParametersChanged, which derived
 * filters handle to persist the settings.
 */
using System;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public abstract class MVoxSharpFilterBase
    {
        /// <summary>
        /// Raised synchronously after every assignment, even when the new value equals the old one,
        /// so setting all five values in a row fires it five times.
        /// </summary>
        public event EventHandler ParametersChanged;

        /// <summary>
        /// These initial values last only until a derived constructor assigns restored or default
        /// settings.
        /// </summary>
        private float latitudeReduction = 1.4f;
        public float LatitudeReduction
        {
            get { return latitudeReduction; }
            set 
            { 
                latitudeReduction = value;
                if (ParametersChanged != null) ParametersChanged(this, EventArgs.Empty);
            }
        }

        private float edgeEnhancment = 1.7f;
        public float EdgeEnhancment
        {
            get { return edgeEnhancment; }
            set 
            { 
                edgeEnhancment = value;
                if (ParametersChanged != null) ParametersChanged(this, EventArgs.Empty);
            }
        }

        private float p = 0.65f;
        public float P
        {
            get { return p; }
            set 
            { 
                p = value;
                if (ParametersChanged != null) ParametersChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Count of pyramid levels over which the edge gain falls from fe to 1 in
        /// MVoxSharpSession.BuildKoeffs.
        /// </summary>
        private int nEdge = 3;
        public int NEdge
        {
            get { return nEdge; }
            set
            {
                nEdge = value;
                if (ParametersChanged != null) ParametersChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Count of trailing pyramid levels whose coefficient is scaled by powers of the lateral
        /// factor in BuildKoeffs.
        /// </summary>
        private int nlateral = 5;
        public int Nlateral
        {
            get { return nlateral; }
            set
            {
                nlateral = value;
                if (ParametersChanged != null) ParametersChanged(this, EventArgs.Empty);
            }
        }
    }
}
