/*
 * Declares the OphthalmicPhotographySeries DICOM module with no fields of its own. The value 75 is
 * repeated in the attribute and in both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OphthalmicPhotographySeries", 75)]
    public class OphthalmicPhotographySeriesModule : DicomModule
    {
        public OphthalmicPhotographySeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public OphthalmicPhotographySeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        { }
    }
}
