/*
 * Declares the OphthalmicPhotographyImage DICOM module with no fields of its own. The value 210 is
 * repeated in the attribute and in both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OphthalmicPhotographyImage", 210)]
    public class OphthalmicPhotographyImageModule : DicomModule
    {
        public OphthalmicPhotographyImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public OphthalmicPhotographyImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
