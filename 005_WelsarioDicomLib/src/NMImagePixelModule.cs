/*
 * Declares the NMImagePixel DICOM module with no fields of its own; the value 1000 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("NMImagePixel", 1000)]
    public class NMImagePixelModule : DicomModule
    {
        public NMImagePixelModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public NMImagePixelModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
