/*
 * Value type carrying patient and study fields for a worklist entry; BirthDate is nullable so it
 * can be absent, while StudyDate always holds a value.
 */
using System;

namespace Welsario.MultiVox.BaseControllers.DICOMSend.Base
{
    public struct WorkListInfo
    {
        public string PatientName { get; set; }
        public string PatientID { get; set; }
        public DateTime? BirthDate { get; set; }
        public string StudyID { get; set; }
        public DateTime StudyDate { get; set; }
        public string AccessionNumber { get; set; }
        public string Description { get; set; }
    }
}
