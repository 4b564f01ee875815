/*
 * Declares the IntraoralSeries DICOM module with no fields of its own; the value 75 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("IntraoralSeries", 75)]
    public class IntraoralSeriesModule : DicomModule
    {
        public IntraoralSeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public IntraoralSeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        { }
    }
}
