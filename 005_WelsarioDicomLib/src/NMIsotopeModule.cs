/*
 * Declares the NMIsotope DICOM module with no fields; the value 1000 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("NMIsotope", 1000)]
    public class NMIsotopeModule : DicomModule
    {
        public NMIsotopeModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public NMIsotopeModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
