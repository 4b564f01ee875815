/*
 * Declares the XAXRFSeries DICOM module with no fields; the value 75 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XAXRFSeries", 75)]
    public class XAXRFSeriesModule : DicomModule
    {
        public XAXRFSeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public XAXRFSeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        { }
    }
}
