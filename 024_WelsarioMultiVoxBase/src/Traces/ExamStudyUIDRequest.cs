/*
 * Maps each exam GUID to a study UID kept in the trace log. The first request for an exam
 * generates a new UID through DicomLib and pushes it as a trace. Later requests return the stored
 * one.
 */
using System;
using System.Linq;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.Traces
{
    public class ExamStudyUIDRequest : TraceBase
    {
        public Guid ExamGuid { get; set; }

        public string StudyUID { get; set; }

        public static string RequestStudyUID(Guid examGuid)
        {
            var requests = Tracing.Query<ExamStudyUIDRequest>(w => w.ExamGuid == examGuid);
            if (requests.Length == 0)
            {
                var request = new ExamStudyUIDRequest()
                {
                    ExamGuid = examGuid,
                    StudyUID = DicomLib.NewStudyUID("1.2.643.18619941.3", "0", new DateTime[0])
                };
                Tracing.Push(request);
                return request.StudyUID;
            }

            // Query returns newest first, so with several stored entries the most recently pushed
            // one wins.
            return requests.First().StudyUID;
        }
    }
}
