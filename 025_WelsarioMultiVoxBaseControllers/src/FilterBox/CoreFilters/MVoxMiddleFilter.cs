/*
 * Holds the five sharpening parameters for the "middle" filter variant, restoring them from
 * settings stored for this type or from fixed defaults. It saves all five again on every change.
 * Sessions it creates use the same pyramid session as the sharpness filter, but with the
 * segmentation-threshold step switched on.
 */
using Welsario.MultiVox.BaseControllers.Properties;
using System;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public class MVoxMiddleFilter : MVoxSharpFilterBase, IFilterBase
    {
        [Serializable]
        public class _StoreSettings
        {
            public float P;
            public float FE;
            public float FL;
            public int nedge = 3;
            public int nlateral = 5;
        }

        public string Name
        {
            get { return Resources.String_MVOXMiddle; }
        }

        public MVoxMiddleFilter()
        {
            // The cast gives null when nothing is stored for this type, and the code then falls
            // back to the defaults below.
            _StoreSettings store = (_StoreSettings)FilterPropertyStorage.GetSettings(GetType());
            if (store != null)
            {
                P = store.P;
                EdgeEnhancment = store.FE;
                LatitudeReduction = store.FL;
                NEdge = store.nedge;
                Nlateral = store.nlateral;
            }
            else
            {
                // These defaults differ from the base class field initializers (for example NEdge
                // 1 here against 3 there), so they decide the first-run behaviour.
                P = 0.65f;
                EdgeEnhancment = 1f;
                LatitudeReduction = 0.01f;
                NEdge = 1;
                Nlateral = 5;
            }
            // Subscribing only after the assignments above keeps the restore from writing the same
            // values straight back to storage.
            ParametersChanged += MVoxSharpnessFilter_ParametersChanged;
        }

        void MVoxSharpnessFilter_ParametersChanged(object sender, EventArgs e)
        {
            // Any single property change rewrites the whole set of five values.
            _StoreSettings store = new _StoreSettings
            {
                P = P,
                FL = LatitudeReduction,
                FE = EdgeEnhancment,
                nedge = NEdge,
                nlateral = Nlateral,
            };
            FilterPropertyStorage.SaveSettings(GetType(), store);
        }

        public UserControl QueryControl()
        {
            return new MVoxSharpControl(this);
        }

        public IFilterSession QuerySession(ImageSeries series)
        {

            // The final true makes the session run DrawThresholdBorder and the buffer copy in its
            // ResImageProcessing step.
            return new MVoxSharpnessFilter.MVoxSharpSession(series, P, EdgeEnhancment, LatitudeReduction, NEdge, Nlateral, true);
        }
    }
}
