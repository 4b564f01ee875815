/*
 * Finds the exam for a study UID among the loaded image series. It reads each series' center frame
 * and keeps only database-backed series that carry an exam.
 */
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base.Metadata.ExamResolve.Base;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Base.Metadata.ExamResolve.ImageSeriesListExamResolver
{
    internal class ImageSeriesListExamResolver: IExamResolver
    {
        public Exam ResolveExam(string studyInstanceUID)
        {
            // Locks the shared list so that code locking the same object cannot change it during
            // the scan.
            lock (ImageSeriesList.Default)
            {                 
                return ImageSeriesList.Default
                    .Select(w => w.CenterFrame)
                    .Where(w => w.DataSet != null && w.Series.InfoEx is Information)
                    .Select(w => new
                    {
                        Study = new StudyModule(w.DataSet),
                        InfoEx = (Information)w.Series.InfoEx,
                    })
                    .Where(w => w.InfoEx.IsFromDB && w.InfoEx.Exam != null)
                    .Where(w => !string.IsNullOrEmpty(w.Study.StudyInstanceUID) && w.Study.StudyInstanceUID == studyInstanceUID)
                    .Select(w => w.InfoEx.Exam)
                    .FirstOrDefault();
            }
        }
    }
}
