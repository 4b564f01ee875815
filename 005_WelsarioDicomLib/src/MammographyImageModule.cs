/*
 * Declares the MammographyImage DICOM module with no fields of its own; the value 210 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("MammographyImage", 210)]
    public class MammographyImageModule : DicomModule
    {
        public MammographyImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public MammographyImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
