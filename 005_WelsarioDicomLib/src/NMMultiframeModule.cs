/*
 * Declares the NMMultiframe DICOM module with no fields of its own; the value 1000 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("NMMultiframe", 1000)]
    public class NMMultiframeModule : DicomModule
    {
        public NMMultiframeModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public NMMultiframeModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
