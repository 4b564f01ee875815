/*
 * Declares the MammographySeries DICOM module with no fields of its own; the value 75 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("MammographySeries", 75)]
    public class MammographySeriesModule : DicomModule
    {
        public MammographySeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public MammographySeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        { }
    }
}
