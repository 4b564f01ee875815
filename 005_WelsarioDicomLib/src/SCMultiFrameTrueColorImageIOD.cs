namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Multi-frame true color secondary capture image.
    /// </summary>
    [DicomIOD
    ("SCMultiFrameTrueColorImage",
    "Secondary Capture Multi-Frame True Color Image",
    "1.2.840.10008.5.1.4.1.1.7.4")]
    public class SCMultiFrameTrueColorImageIOD : SCMultiFrameBaseImageIOD
    {
        /// <summary>
        /// Constructs default instance of the IOD with only mandatory modules.
        /// </summary>
        public SCMultiFrameTrueColorImageIOD() : this(true) { }
        /// <summary>
        /// Constructs default instance of the IOD.
        /// </summary>
        /// <param name="requiredOnly">Flag specifies whether set requred modules or not.</param>
        public SCMultiFrameTrueColorImageIOD(bool requaredOnly) : base(requaredOnly)
        {
            // Replaces the base UID so written files carry this IOD's SOP Class.
            this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.7.4";
        }
        /// <summary>
        /// Constructs IOD and initialize properties from the dataset
        /// </summary>
        /// <param name="dataset"></param>
        public SCMultiFrameTrueColorImageIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }
    }
}
