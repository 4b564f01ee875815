/*
 * Declares the NMDetector DICOM module with no fields; the value 1000 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("NMDetector", 1000)]
    public class NMDetectorModule : DicomModule
    {
        public NMDetectorModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public NMDetectorModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
