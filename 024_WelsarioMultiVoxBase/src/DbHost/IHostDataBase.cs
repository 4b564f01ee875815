/*
 * Declares one host database, with its HostInfo, the exams found for a patient UID and the images
 * of each exam.
 */
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.DbHost
{
    public interface IHostDataBase
    {
        HostInfo HostInfo { get; }

        IEnumerable<Exam> GetExams(string patientUid);
        IEnumerable<Image> GetImages(Exam exam);
    }
}
