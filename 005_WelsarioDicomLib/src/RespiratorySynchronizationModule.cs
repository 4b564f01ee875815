/*
 * Declares the RespiratorySynchronization DICOM module with no fields of its own; the value 1000
 * is repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("RespiratorySynchronization", 1000)]
    public class RespiratorySynchronizationModule : DicomModule
    {
        public RespiratorySynchronizationModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public RespiratorySynchronizationModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
