/*
 * Declares the Intervention DICOM module with no fields of its own; the value 190 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("Intervention", 190)]
    public class InterventionModule : DicomModule
    {
        public InterventionModule()
            : base(190)
        {
            SetDefaults(null);
        }

        public InterventionModule(DicomDataSet dataset)
            : base(dataset, 190)
        { }
    }
}
