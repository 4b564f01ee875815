/*
 * Data contract that carries a card's Guid, year, code and type as four serialized members.
 */
using System;
using System.Runtime.Serialization;

namespace Welsario.MultiVox.Base.DTO
{
    [DataContract]
    public class CardInfo
    {
        [DataMember]
        public Guid oID { get; set; }

        [DataMember]
        public Int32 Year { get; set; }

        [DataMember]
        public String CardCode { get; set; }

        [DataMember]
        public String CardType { get; set; }
    }
}
