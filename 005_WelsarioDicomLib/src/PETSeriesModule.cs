/*
 * Declares the PETSeries DICOM module with no fields; the value 75 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PETSeries", 75)]
    public class PETSeriesModule : DicomModule
    {
        public PETSeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public PETSeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        { }
    }
}
