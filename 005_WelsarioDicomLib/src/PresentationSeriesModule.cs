/*
 * Declares the PresentationSeries DICOM module with no fields of its own; the value 72 is repeated
 * in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PresentationSeries", 72)]
    public class PresentationSeriesModule : DicomModule
    {
        public PresentationSeriesModule()
            : base(72)
        {
            SetDefaults(null);
        }

        public PresentationSeriesModule(DicomDataSet dataset)
            : base(dataset, 72)
        { }
    }
}
