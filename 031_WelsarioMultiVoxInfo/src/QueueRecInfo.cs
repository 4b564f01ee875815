/*
 * Queue entry pairing an Exam with status text, timestamp, patient short name and study name.
 */
using System;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class QueueRecInfo
    {
        public string Status { get; set; }
        public Exam Exam { get; set; }
        public DateTime DateTime { get; set; }
        public string PatientShortName { get; set; }
        public string StudyName { get; set; }
    }
}
