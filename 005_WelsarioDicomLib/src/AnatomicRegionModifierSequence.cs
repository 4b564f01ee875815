namespace Welsario.Dicom.Lib
{
    using System;
    using static Welsario.Dicom.Lib.DicomLib;

    /// <summary>
    /// One coded entry that qualifies an anatomic region; most tags are Type 1C, so their need
    /// depends on the other values present.
    /// </summary>
    [DicomSequence("AnatomicRegionModifierSequence")]
    public class AnatomicRegionModifierSequence: DicomSequence
    {
        /// <summary>
        /// The coded value instance.
        /// </summary>
        [DicomElement(0x0008_0100, VR.SH, ReqType.Type1C)]
        public string CodeValue;

        /// <summary>
        /// Identification of the coding scheme that is unique within the context of the corresponding Mapping Resource, and is used to reference a coding scheme definition within all SOP Instances referencing that Mapping Resource Code instance.
        /// </summary>
        [DicomElement(0x0008_0102, VR.SH, ReqType.Type1C)]
        public string CodingSchemeDesignator;

        /// <summary>
        /// Identification of the version of the coding scheme.
        /// </summary>
        [DicomElement(0x0008_0103, VR.SH, ReqType.Type1C)]
        public string CodingSchemeVersion;

        /// <summary>
        /// A human-readable description of the term.
        /// </summary>
        [DicomElement(0x0008_0104, VR.LO, ReqType.Type1C)]
        public string CodeMeaning;

        /// <summary>
        /// Identifies the Context Group defining the values this code is a member of.
        /// </summary>
        [DicomElement(0x0008_010F, VR.CS, ReqType.Type3)]
        public string ContextIdentifier;

        /// <summary>
        /// Identifies the Mapping Resource to which the code was ontained.
        /// Shall be DCMR
        /// </summary>
        [DicomElement(0x0008_0105, VR.CS, ReqType.Type1C)]
        public string MappingResource;

        /// <summary>
        /// A timestamp for the version of the Context Group from which this code was obtained.
        /// </summary>
        [DicomElement(0x0008_0106, VR.DT, ReqType.Type1C)]
        public DateTime? ContextGroupVersion;

        /// <summary>
        /// A flag indiciating whether this coded entry is from an extension of an externally-defined Coding Scheme.
        /// </summary>
        [DicomElement(0x0008_010B, VR.CS, ReqType.Type3)]
        public string CodeSetExtensionFlag;

        /// <summary>
        /// A timestamp for the local version of the Context Group from which this code was obtained.
        /// </summary>
        [DicomElement(0x0008_0107, VR.DT, ReqType.Type1C)]
        public DateTime? ContextGroupLocalVersion;

        /// <summary>
        /// Created this code set extension.
        /// </summary>
        [DicomElement(0x0008_010D, VR.UI, ReqType.Type1C)]
        public string CodeSetExtensionCreatorUID;

        #region Constructors
        /// <summary>
        /// Empty item; the code fields are filled by hand before the item is written.
        /// </summary>
        public AnatomicRegionModifierSequence() { }

        /// <summary>
        /// Fields are filled from the given dataset by the base class.
        /// </summary>
        public AnatomicRegionModifierSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
