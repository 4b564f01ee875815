/*
 * Declares the SupplementalPaletteColorLookupTable DICOM module with no fields of its own. The
 * value 1000 is repeated in the attribute and in both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("SupplementalPaletteColorLookupTable", 1000)]
    public class SupplementalPaletteColorLookupTableModule : DicomModule
    {
        public SupplementalPaletteColorLookupTableModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public SupplementalPaletteColorLookupTableModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
