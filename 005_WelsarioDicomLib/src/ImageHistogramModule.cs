/*
 * Declares the ImageHistogram DICOM module with no fields; the value 600 is repeated in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("ImageHistogram", 600)]
    public class ImageHistogramModule : DicomModule
    {
        public ImageHistogramModule() : base(600)
        {
            SetDefaults(null);
        }
        public ImageHistogramModule(DicomDataSet dataset)
            : base(dataset, 600)
        { }
    }
}
