namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Multi-frame grayscale secondary capture image with word samples.
    /// </summary>
    [DicomIOD
    ("SCMultiFrameGrayscaleWordImage",
    "Secondary Capture Multi-Frame Grayscale Word Image",
    "1.2.840.10008.5.1.4.1.1.7.3")]
    public class SCMultiFrameGrayscaleWordImageIOD : SCMultiFrameBaseImageIOD
    {
        /// <summary>
        /// Constructs default instance of the IOD with only mandatory modules.
        /// </summary>
        public SCMultiFrameGrayscaleWordImageIOD() : this(true) { }
        /// <summary>
        /// Constructs default instance of the IOD.
        /// </summary>
        /// <param name="requiredOnly">Flag specifies whether set requred modules or not.</param>
        public SCMultiFrameGrayscaleWordImageIOD(bool requaredOnly) : base(requaredOnly)
        {
            // Replaces the base UID so written files carry this IOD's SOP Class.
            this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.7.3";
        }
        /// <summary>
        /// Constructs IOD and initialize properties from the dataset
        /// </summary>
        /// <param name="dataset"></param>
        public SCMultiFrameGrayscaleWordImageIOD(DicomDataSet dataset) : base(dataset) { }
    }
}
