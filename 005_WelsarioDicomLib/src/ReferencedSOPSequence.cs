namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    /// <summary>
    /// Reference to one SOP instance, with an optional retrieval location and warning reason.
    /// </summary>
    [DicomSequence("ReferencedSOPSequence")]
    public class ReferencedSOPSequence: DicomSequence
    {
        /// <summary>
        /// Uniquely identifies the referenced SOP Class.
        /// </summary>
        [DicomElement(0x0008_1150, VR.UI, ReqType.Type1)]
        public string ReferencedSOPClassUID;

        /// <summary>
        /// Uniquely identifies the referenced SOP Instance.
        /// </summary>
        [DicomElement(0x0008_1155, VR.UI, ReqType.Type1)]
        public string ReferencedSOPInstanceUID;

        /// <summary>
        /// URL of SOP Instance.
        /// </summary>
        [DicomElement(0x0008_1190, VR.UR, ReqType.Type2)]
        public string RetrieveURL;

        /// <summary>
        /// The reason that an instance is not available, due to an error or warning condition.
        /// </summary>
        [DicomElement(0x0008_1196, VR.US, ReqType.Type2)]
        public int? WarningReason;

        #region Constructors
        /// <summary>
        /// Empty item whose fields are filled by hand.
        /// </summary>
        public ReferencedSOPSequence() { }

        public ReferencedSOPSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
