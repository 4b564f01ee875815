/*
 * Declares a module with no element fields, whose only state is the priority 70 passed to the
 * base, the same value its DicomModule attribute carries.
 */
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("ClinicalTrialSeries", 70)]
    public class ClinicalTrialSeriesModule : DicomModule
    {
        #region Constructor

        public ClinicalTrialSeriesModule()
            : base(70)
        {
            SetDefaults(null);
        }


        public ClinicalTrialSeriesModule(DicomDataSet dataset)
            : base(dataset, 70)
        {
        }

        #endregion
    }
}
