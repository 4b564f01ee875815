/*
 * Declares a module with no element fields at priority 20. The dataset constructor loads through
 * the base, while the parameterless one calls SetDefaults with no parent IOD.
 */
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("ClinicalTrialSubject", 20)]
    public class ClinicalTrialSubjectModule : DicomModule
    {
        #region Constructor

        public ClinicalTrialSubjectModule() : base(20)
        {
            SetDefaults(null);
        }

        public ClinicalTrialSubjectModule(DicomDataSet dataset) : base(dataset, 20)
        {
        }

        #endregion
    }
}
