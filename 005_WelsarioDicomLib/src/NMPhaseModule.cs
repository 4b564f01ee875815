/*
 * Declares the NMPhase DICOM module with no fields; the value 1000 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("NMPhase", 1000)]
    public class NMPhaseModule : DicomModule
    {
        public NMPhaseModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public NMPhaseModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
