/*
 * Declares the RTSeries DICOM module with no fields; the value 75 is repeated in the attribute and
 * both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("RTSeries", 75)]
    public class RTSeriesModule : DicomModule
    {
        public RTSeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public RTSeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        { }
    }
}
