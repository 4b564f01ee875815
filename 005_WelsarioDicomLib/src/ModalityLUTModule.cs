using System;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// Defines Attributes to specify the rescale operation of pixel values.
    /// The values of a pixel (after Rescale Slope and Rescale Intercept are applied) are in specified units.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.11.1 - Modality LUT Module (Page 381)</a>
    [DicomModule("ModalityLUT", 400)]
    public class ModalityLUTModule : DicomModule
    {
        /// <summary>
        /// Builds an empty Modality LUT module and fills its defaults.
        /// </summary>
        public ModalityLUTModule() : base(400)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Fills the fields from the dataset by tag. TryValidate decides whether enough rescale
        /// information was found.
        /// </summary>
        public ModalityLUTModule(DicomDataSet dataset) : base(dataset, 400)
        {
        }

        /// A sequence of lookup table descriptors and data that defines the Modality LUT transformation.
        /// @remarks DICOM Tag: 0x0028,3000 VR: SQ VM: 1
        [DicomElement(0x283000, VR.SQ, ReqType.Type1C)]
        public ModalityLUTSequence ModalityLUTSequence;

        /// DecimalString specifies the value b in the relationship between stored values (SV) and output units: output = m*SV + b.
        /// @remarks DICOM Tag: 0x0028,1052 VR: DS VM: 1
        /// @see <li>Rescale Slope (0028,1053)
        /// @see <li>Rescale Type (0028,1054)
        [DicomElement(0x281052, VR.DS, ReqType.Type1C)]
        public double? RescaleIntercept;

        /// DecimalString that specifies the value m in the equation specified by Rescale Intercept (0028,1052).
        /// @remarks DICOM Tag: 0x0028,1053 VR: DS VM: 1
        /// @see <li>Rescale Type (0028,1054)
        [DicomElement(0x281053, VR.DS, ReqType.Type1C)]
        public double? RescaleSlope;

        /// LongString that specifies the output units of Rescale Slope (0028,1053) and Rescale Intercept (0028,1052).
        /// @remarks DICOM Tag: 0x0028,1054 VR: LO VM: 1
        [DicomElement(0x281054, VR.LO, ReqType.Type1C)]
        public string RescaleType;

        /// Validates the Module.
        public override Exception TryValidate()
        {
            // A base validation failure is returned to the caller.
            Exception result = base.TryValidate();
            if (result != null)
            {
                return result;
            }
            // A Modality LUT Sequence is enough on its own, and the rescale values are then not
            // needed.
            if (this.ModalityLUTSequence != null)
            {
                return null;
            }

            // Without a sequence, both intercept and slope must be present. RescaleType is not
            // checked.
            if (this.RescaleIntercept.HasValue && this.RescaleSlope.HasValue)
            {
                return null;
            }

            // Returned, not thrown, when neither a sequence nor a full intercept and slope pair is
            // present.
            return new Exception("RescaleIntercept/RescaleSlope/RescaleType or ModalityLUTSequence must be specified for Modality LUT module.");
        }
    }
}
