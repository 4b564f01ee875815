/*
 * Declares the MRPulseSequence DICOM module with no fields of its own; the value 1000 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("MRPulseSequence", 1000)]
    public class MRPulseSequenceModule : DicomModule
    {
        public MRPulseSequenceModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public MRPulseSequenceModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
