/*
 * Builds a new Information with a fresh Guid, copying Exam, Patient, Modality and IsFromDB from
 * the source; other members keep their defaults.
 */
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Base
{

    public static class SeriesUtils
    {

        public static Information MakePatentExamInformationCopy(Information source)
        {
            var result = new Information
            {
                Guid = System.Guid.NewGuid(),
                Exam = source.Exam,
                Patient = source.Patient
            };
            result.Modality = source.Modality;
            result.IsFromDB = source.IsFromDB;
            return result;
        }

    }

}
