/*
 * Declares the Mask DICOM module with no fields; the value 160 is repeated in the attribute and
 * both base calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("Mask", 160)]
    public class MaskModule : DicomModule
    {
        public MaskModule()
            : base(160)
        {
            SetDefaults(null);
        }

        public MaskModule(DicomDataSet dataset)
            : base(dataset, 160)
        { }
    }
}
