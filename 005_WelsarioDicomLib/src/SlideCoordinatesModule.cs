/*
 * Declares the SlideCoordinates DICOM module with no fields of its own; the value 1000 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("SlideCoordinates", 1000)]
    public class SlideCoordinatesModule : DicomModule
    {
        public SlideCoordinatesModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public SlideCoordinatesModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
