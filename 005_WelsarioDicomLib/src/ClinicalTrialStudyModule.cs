/*
 * Declares a module with no element fields. Both constructors pass priority 50, matching its
 * DicomModule attribute, and only the parameterless one runs SetDefaults.
 */
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("ClinicalTrialStudy", 50)]
    public class ClinicalTrialStudyModule : DicomModule
    {
        #region Constructor

        public ClinicalTrialStudyModule() : base(50)
        {
            SetDefaults(null);
        }

        public ClinicalTrialStudyModule(DicomDataSet dataset) : base(dataset, 50)
        {
        }

        #endregion
    }
}
