/*
 * Data contract that pairs a department Guid with a name; each Exam embeds one.
 */
using System;
using System.Runtime.Serialization;

namespace Welsario.MultiVox.Base.DTO
{
    [DataContract]
    public class Department
    {
        [DataMember]
        public Guid oID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
