/*
 * Data contract for a room that refers to its department only through the DepartmentoID Guid.
 */
using System;
using System.Runtime.Serialization;

namespace Welsario.MultiVox.Base.DTO
{
    [DataContract]
    public class Room
    {
        [DataMember]
        public Guid oID { get; set; }

        [DataMember]
        public Guid DepartmentoID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
