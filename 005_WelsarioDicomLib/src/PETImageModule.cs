/*
 * Declares the PETImage DICOM module with no fields; the value 210 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PETImage", 210)]
    public class PETImageModule : DicomModule
    {
        public PETImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public PETImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
