/*
 * Value-type record pairing an object id with a study's name and its external and internal
 * identifiers.
 */
using System;

namespace Welsario.MultiVox.Base.QueueRecBase
{
    public struct QueueRec
    {
        public Guid oID { get; set; }
        public string StudyName { get; set; }
        public string ExternalStudyID { get; set; }
        public string ExternalExamID { get; set; }
        public string StudyInternalID { get; set; }
    }
}
