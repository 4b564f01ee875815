/*
 * Sharpness filter that registers two built-in presets once per type, restores its parameters from
 * stored settings and saves them on every change. It hands them to MVoxSharpSession, a pyramid
 * session whose only job here is to turn the parameters into per-level gain coefficients. The
 * filter passes segmThreshold false, so the session's ResImageProcessing does nothing for it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Base;
using Welsario.Framework;
using Welsario.Math.Filters;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public class MVoxSharpnessFilter : MVoxSharpFilterBase, IFilterBase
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

        static MVoxSharpnessFilter()
        {
            // Two named presets, each a complete _StoreSettings that is serialized into the shared
            // preset list below.
            var presets = new[]
            {
                new
                {
                    Name = Resources.String_F_MVoxEdgeEnhancment,
                    SS = new _StoreSettings
                    {
                        FE = 4f,
                        FL = 1.4f,
                        nedge = 5,
                        nlateral = 3,
                        P = 0.65f
                    }
                },
                new
                {
                    Name = Resources.String_F_MVoxMFreqEnhancment,
                    SS = new _StoreSettings
                    {
                        FE = 0.8f,
                        FL = 0.3f,
                        nedge = 3,
                        nlateral = 7,
                        P = 0.65f
                    }
                }
            };

            // Presets are grouped under the class name, so the middle filter's key is separate
            // even though it shares the session.
            string keyType = typeof(MVoxSharpnessFilter).Name;
            // An empty array is created first so that the read and Concat below always find an
            // entry.
            if (!SerializableSettings<FilterSettings>.Instance.Presets.ContainsKey(keyType))
            {
                SerializableSettings<FilterSettings>.Instance.Presets[keyType] = new FilterSettings.Preset[0];
            }
            var oldPresets = SerializableSettings<FilterSettings>.Instance.Presets[keyType];
            // Only presets whose name is absent under this key are appended with IsDefaultPreset
            // set; an existing preset with a matching name keeps its stored data, so repeated
            // static construction adds no duplicates.
            var newPresets = presets.Where(w => !oldPresets.Select(w2 => w2.Name).Contains(w.Name)).ToArray();

            //Assuming that most of the time list of presets never change

            SerializableSettings<FilterSettings>.Instance.Presets[keyType] =
                SerializableSettings<FilterSettings>.Instance.Presets[keyType].Concat(newPresets.Select(w => new FilterSettings.Preset
                    {
                        Name = w.Name,
                        PresetData = FilterPropertyStorage.ToByteArray(w.SS),
                        IsDefaultPreset = true,
                    })).ToArray();
        }

        public string Name
        {
            get { return Resources.String_MVOXSharpness; }
        }

        public UserControl QueryControl()
        {
            return new MVoxSharpControl(this);
        }

        public IFilterSession QuerySession(ImageSeries series)
        {
            return new MVoxSharpSession(series, P, EdgeEnhancment, LatitudeReduction, NEdge, Nlateral, false);
        }

        /// <summary>
        /// With no else branch, a first run keeps the base field defaults (fl 1.4, fe 1.7, p 0.65,
        /// nedge 3, nlateral 5).
        /// </summary>
        public MVoxSharpnessFilter()
        {
            _StoreSettings store = (_StoreSettings)FilterPropertyStorage.GetSettings(GetType());
            if (store != null)
            {
                P = store.P;
                EdgeEnhancment = store.FE;
                LatitudeReduction = store.FL;
                NEdge = store.nedge;
                Nlateral = store.nlateral;
            }
            // Subscribed after restoring so the restore itself is not saved back.
            ParametersChanged += MVoxSharpnessFilter_ParametersChanged;
        }

        /// <summary>
        /// Persists all five values under this type on every single parameter change.
        /// </summary>
        void MVoxSharpnessFilter_ParametersChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Pyramid session shared by the sharpness and middle filters; it adds the per-level gain
        /// formula and an optional threshold step.
        /// </summary>
        public class MVoxSharpSession : PyramidSessionBase
        {
            private float fe;
            private float fl;
            private int nedge;
            private int nlateral;
            private bool segmThreshold;

            /// <summary>
            /// p goes to the base class, which passes it unchanged to Pyramid.ComposePyramid; the
            /// other values are used only by this class.
            /// </summary>
            public MVoxSharpSession(ImageSeries series, float p, float fe, float fl, int nedge, int nlateral, bool segmThreshold)
                : base(series, p)
            {
                this.segmThreshold = segmThreshold;
                this.nedge = nedge;
                this.nlateral = nlateral;
                this.fe = fe;
                this.fl = fl;
            }

            protected override void ResImageProcessing(ImageBuffer sourceBuffer, ImageBuffer destBuffer, int sourceMin, int sourceMax, float processedAverage, float processedDispersion)
            {
                // Only the middle filter sets this flag; it runs DrawThresholdBorder with the
                // source minimum, 3 and the restored mean, then calls ImageBuffer.Copy on the two
                // buffers.
                if (segmThreshold)
                {
                    Welsario.Math.MV3DMath.ImageSubtract.DrawThresholdBorder(destBuffer, sourceBuffer, sourceMin, 3, processedAverage);
                    ImageBuffer.Copy(sourceBuffer, destBuffer);
                }
            }
            

            protected override float[] BuildKoeffs(int numLevel)
            {
                // One coefficient per level except the last, all starting at 1; numLevel 1 gives
                // an empty array.
                var koeffs = Enumerable.Select(new float[numLevel - 1], w => 1f).ToArray();
                for (int i = 0; i < koeffs.Length; i++)
                {
                    int level = i;
                    // Index 0 gets fe, index nedge gets fe^0 = 1, and indexes above nedge get 1.
                    // With fe 4 and nedge 5, indexes 0 to 4 give 4, 3.03, 2.30, 1.74 and 1.32.
                    float fEdge = (level > nedge) ? 1 : (float)System.Math.Pow(fe, (1 - (double)level / nedge));

                    koeffs[i] = fEdge;

                    float fLat;

                    // The last nlateral indexes before numLevel - 1 get a negative exponent. With
                    // numLevel 6, nlateral 3 and fl 1.4, index 3 is scaled by 1.4^(-1/3) ≈ 0.894
                    // (1.74 → 1.56) and index 4 by 1.4^(-2/3) ≈ 0.799 (1.32 → 1.05).
                    if (level < numLevel - nlateral)
                        fLat = 1f;
                    else
                        fLat = (float)System.Math.Pow(fl, (double)(numLevel - level - nlateral -1) / nlateral);

                    koeffs[i] = koeffs[i] * fLat;
                }

                return koeffs;
            }
        }
    }
}
