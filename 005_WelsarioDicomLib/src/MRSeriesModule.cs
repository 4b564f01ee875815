/*
 * Declares the MRSeries DICOM module with no fields; the value 75 is repeated in the attribute and
 * both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("MRSeries", 75)]
    public class MRSeriesModule : DicomModule
    {
        public MRSeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public MRSeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        { }
    }
}
