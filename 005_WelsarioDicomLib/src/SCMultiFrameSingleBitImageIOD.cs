using System;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Multi-frame single-bit secondary capture image.
    /// </summary>
    [DicomIOD
    ("SCMultiFrameSingleBitImage",
    "Secondary Capture Multi-Frame Single Bit Image",
    "1.2.840.10008.5.1.4.1.1.7.1")]
    public class SCMultiFrameSingleBitImageIOD : SCMultiFrameBaseImageIOD
    {
        /// <summary>
        /// Constructs default instance of the IOD with only mandatory modules.
        /// </summary>
        public SCMultiFrameSingleBitImageIOD() : this(true) { }
        /// <summary>
        /// Constructs default instance of the IOD.
        /// </summary>
        /// <param name="requiredOnly">Flag specifies whether set requred modules or not.</param>
        public SCMultiFrameSingleBitImageIOD(bool requaredOnly) : base(requaredOnly)
        {
            // Replaces the base UID so written files carry this IOD's SOP Class.
            this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.7.1";
        }
        /// <summary>
        /// Constructs IOD and initialize properties from the dataset
        /// </summary>
        /// <param name="dataset"></param>
        public SCMultiFrameSingleBitImageIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }
    }
}
