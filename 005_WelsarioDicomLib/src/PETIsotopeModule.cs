/*
 * Declares the PETIsotope DICOM module with no fields; the value 82 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PETIsotope", 82)]
    public class PETIsotopeModule : DicomModule
    {
        public PETIsotopeModule()
            : base(82)
        {
            SetDefaults(null);
        }
                public PETIsotopeModule(DicomDataSet dataset)
            : base(dataset, 82)
        { }
}
}
