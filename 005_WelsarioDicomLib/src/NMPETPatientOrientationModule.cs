/*
 * Declares the NMPETPatientOrientation DICOM module with no fields of its own; the value 84 is
 * repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("NMPETPatientOrientation", 84)]
    public class NMPETPatientOrientationModule : DicomModule
    {

        public NMPETPatientOrientationModule()
            : base(84)
        {
            SetDefaults(null);
        }

        public NMPETPatientOrientationModule(DicomDataSet dataset)
            : base(dataset, 84)
        { }
    }
}
