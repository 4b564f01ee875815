/*
 * Data contract that pairs a user Guid with a single full-name string.
 */
using System;
using System.Runtime.Serialization;

namespace Welsario.MultiVox.Base.DTO
{
    [DataContract]
    public class User
    {
        [DataMember]
        public Guid oID { get; set; }

        [DataMember]
        public string FullName { get; set; }
    }
}
