/*
 * Holds contrast and bolus administration elements as attributed fields that the base class reads
 * from and writes to a DicomDataSet by reflection. The System import supplies TimeSpan for the two
 * times.
 */
using System;
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("Contrast", 120)]
    public class ContrastModule : DicomModule
    {
        #region Fields

        /// <summary>
        /// Type2: the element must appear in the dataset but may be empty; null here means no value
        /// was set.
        /// </summary>
        [DicomElement(0x180010, D.VR.LO, D.ReqType.Type2)]
        public string ContrastBolusAgent;

        [DicomElement(0x180012, D.VR.SQ, D.ReqType.Type3)]
        public ContrastBolusAgentSequence ContrastBolusAgentSequence;

        [DicomElement(0x181040, D.VR.LO, D.ReqType.Type3)]
        public string ContrastBolusRoute;

        [DicomElement(0x180014, D.VR.SQ, D.ReqType.Type3)]
        public ContrastBolusAdministrationRouteSequence ContrastBolusAdministrationRouteSequence;

        [DicomElement(0x18002A, D.VR.SQ, D.ReqType.Type3)]
        public AdditionalDrugSequence AdditionalDrugSequence;

        [DicomElement(0x181041, D.VR.DS, D.ReqType.Type3)]
        public double? ContrastBolusVolume;

        /// <summary>
        /// TM values carry only a time of day, so they are held as TimeSpan. The base
        /// CombineDateTime helper adds such a span to a date and returns null when the date is
        /// null; for example, a midnight date plus 14:30:00 gives 14:30 on that day.
        /// </summary>
        [DicomElement(0x181042, D.VR.TM, D.ReqType.Type3)]
        public TimeSpan? ContrastBolusStartTime;

        [DicomElement(0x181043, D.VR.TM, D.ReqType.Type3)]
        public TimeSpan? ContrastBolusStopTime;

        [DicomElement(0x181044, D.VR.DS, D.ReqType.Type3)]
        public double? ContrastBolusTotalDose;

        [DicomElement(0x181046, D.VR.DS, D.ReqType.Type3)]
        public double[] ContrastFlowRates;

        [DicomElement(0x181047, D.VR.DS, D.ReqType.Type3)]
        public double[] ContrastFlowDurations;

        [DicomElement(0x181048, D.VR.CS, D.ReqType.Type3)]
        public string ContrastBolusIngredient; 

        [DicomElement(0x181049, D.VR.DS, D.ReqType.Type3)]
        public double? ContrastBolusIngredientConcentration;

        #endregion


        #region Constructor

        public ContrastModule()
            : base(120)
        {
            SetDefaults(null);
        }


        public ContrastModule(DicomDataSet dataset)
            : base(dataset, 120)
        {
        }

        #endregion
    }
}
