/*
 * Data contract that pairs a study Guid with its display name.
 */
using System;
using System.Runtime.Serialization;

namespace Welsario.MultiVox.Base.DTO
{
    [DataContract]
    public class Study
    {
        [DataMember]
        public Guid oID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
