/*
 * Declares the NMReconstruction DICOM module with no fields of its own; the value 1000 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("NMReconstruction", 1000)]
    public class NMReconstructionModule : DicomModule
    {
        public NMReconstructionModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public NMReconstructionModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
