/*
 * Maps the presentation creation date and time, instance number, content label and content
 * description onto fields of the module with the value 101. System supplies DateTime and TimeSpan.
 */
using System;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PresentationStateIdentification", 101)]
    public class PresentationStateIdentificationModule : DicomModule
    {
        [DicomElement(0x700082u, VR.DA, ReqType.Type1)]
        public DateTime PresentationCreationDate;

        /// <summary>
        /// The TM time of day is held as a TimeSpan, separately from the DA date above.
        /// </summary>
        [DicomElement(0x700083u, VR.TM, ReqType.Type1)]
        public TimeSpan PresentationCreationTime;

        /// <summary>
        /// IS is a decimal integer string in DICOM; here it is held as an int.
        /// </summary>
        [DicomElement(0x200013u, VR.IS, ReqType.Type1)]
        public int ImageNumber;

        [DicomElement(0x700080u, VR.CS, ReqType.Type1)]
        public string ContentLabel;


        /// <summary>
        /// This element is Type2: it must be present but may be empty, unlike the Type1 fields
        /// above.
        /// </summary>
        [DicomElement(0x700081u, VR.LO, ReqType.Type2)]
        public string ContentDescription;

        public PresentationStateIdentificationModule()
            : base(101)
        {
            SetDefaults(null);
        }

        public PresentationStateIdentificationModule(DicomDataSet dataset)
            : base(dataset, 101)
        { }
    }
}
