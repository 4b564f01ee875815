/*
 * Declares the SpecimenIdentification DICOM module with no fields of its own; the value 1000 is
 * repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("SpecimenIdentification", 1000)]
    public class SpecimenIdentificationModule : DicomModule
    {
        public SpecimenIdentificationModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public SpecimenIdentificationModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
