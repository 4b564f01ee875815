/*
 * Maps cine playback timing elements onto nullable fields. Each field's DicomElement attribute
 * ties it to a tag, a value representation and a requirement type, so the base class can read and
 * write it by reflection. The parameterless constructor starts an empty module and runs the
 * default hook. The dataset constructor fills the fields through the base loader instead.
 */
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
   [DicomModule("Cine", 130)]
    public class CineModule : DicomModule
    {
        #region Fields

        /// <summary>
        /// Nullable types let an absent element stay null rather than read as 0.
        /// </summary>
        [DicomElement(0x181244, D.VR.US, D.ReqType.Type3)]
        public int? PreferredPlaybackSequencing;

        [DicomElement(0x181063, D.VR.DS, D.ReqType.Type1C)]
        public double? FrameTime;

        [DicomElement(0x181065, D.VR.DS, D.ReqType.Type1C)]
        public double[] FrameTimeVector;

        [DicomElement(0x082142, D.VR.IS, D.ReqType.Type3)]
        public int? StartTrim;

        [DicomElement(0x082143, D.VR.IS, D.ReqType.Type3)]
        public int? StopTrim;

        [DicomElement(0x082144, D.VR.IS, D.ReqType.Type3)]
        public int? RecommendedDisplayFrameRate;

        [DicomElement(0x180040, D.VR.IS, D.ReqType.Type3)]
        public int? CineRate;

        [DicomElement(0x181066, D.VR.DS, D.ReqType.Type3)]
        public double? FrameDelay;

        [DicomElement(0x181067, D.VR.DS, D.ReqType.Type3)]
        public double? ImageTriggerDelay;

        [DicomElement(0x180072, D.VR.DS, D.ReqType.Type3)]
        public double? EffectiveSeriesDuration;

        [DicomElement(0x181242, D.VR.IS, D.ReqType.Type3)]
        public int? ActualFrameDuration;

        #endregion


        #region Constructor

        /// <summary>
        /// Priority 130 is the same value the DicomModule attribute carries; change both together.
        /// </summary>
        public CineModule() : base(130)
        {
            SetDefaults(null);
        }

        public CineModule(DicomDataSet dataset) : base(dataset, 130)
        {
        }

        #endregion
    }
}
