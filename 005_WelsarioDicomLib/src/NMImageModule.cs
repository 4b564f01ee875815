/*
 * Declares the NMImage DICOM module with no fields; the value 210 is repeated in the attribute and
 * both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("NMImage", 210)]
    public class NMImageModule : DicomModule
    {
        public NMImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public NMImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
