/*
 * Contract that maps a study instance UID string to an Info.Exam record.
 */
using System.Xml.Serialization;

namespace Welsario.MultiVox.Base.Metadata.ExamResolve.Base
{
    public interface IExamResolver
    {
        Info.Exam ResolveExam(string studyInstanceUID);
    }
}
