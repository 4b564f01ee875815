/*
 * Declares the VLImage DICOM module with no fields; the value 210 is repeated in the attribute and
 * both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("VLImage", 210)]
    public class VLImageModule : DicomModule
    {
        public VLImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public VLImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
