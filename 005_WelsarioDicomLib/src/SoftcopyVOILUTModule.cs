/*
 * Declares the SoftcopyVOILUT DICOM module with no fields of its own; the value 410 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("SoftcopyVOILUT", 410)]
    public class SoftcopyVOILUTModule : DicomModule
    {
        public SoftcopyVOILUTModule()
            : base(410)
        {
            SetDefaults(null);
        }

        public SoftcopyVOILUTModule(DicomDataSet dataset)
            : base(dataset, 410)
        { }
    }
}
