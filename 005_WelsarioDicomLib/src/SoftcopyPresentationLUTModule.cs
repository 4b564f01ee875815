/*
 * Declares the SoftcopyPresentationLUT DICOM module with no fields of its own; the value 420 is
 * repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("SoftcopyPresentationLUT", 420)]
    public class SoftcopyPresentationLUTModule : DicomModule
    {
        public SoftcopyPresentationLUTModule()
            : base(420)
        {
            SetDefaults(null);
        }

        public SoftcopyPresentationLUTModule(DicomDataSet dataset)
            : base(dataset, 420)
        { }
    }
}
