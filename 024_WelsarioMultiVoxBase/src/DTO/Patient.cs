/*
 * Data contract for a patient: its Guid, last, first and middle names, nullable age, integer sex
 * code and an array of card codes. The FullName and ShortName extensions read its name parts.
 */
using System;
using System.Runtime.Serialization;

namespace Welsario.MultiVox.Base.DTO
{
    [DataContract]
    public class Patient
    {
        [DataMember]
        public Guid oID { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string MiddleName { get; set; }

        [DataMember]
        public Int32? Age { get; set; }

        [DataMember]
        public int Sex { get; set; }

        [DataMember]
        public String[] CardCodes { get; set; }

    }
}
