/*
 * Data contract that describes one exam: its modality, time, patient name, integer sex code,
 * optional age, flags for protocol and images, and its room and study names. The Department and
 * CardInfo objects are nested as serialized members. ToString gives a short label for display.
 */
using System;
using System.Runtime.Serialization;

namespace Welsario.MultiVox.Base.DTO
{
    [DataContract]
    public class Exam
    {
        [DataMember]
        public Guid oID { get; set; }

        [DataMember]
        public string Modality { get; set; }

        [DataMember]
        public DateTime DateTime { get; set; }

        [DataMember]
        public Department Department { get; set; }

        [DataMember]
        public string PatientFullName { get; set; }

        [DataMember]
        public int Sex { get; set; }

        /// <summary>
        /// Nullable, so an exam can be sent with no age.
        /// </summary>
        [DataMember]
        public Int32? Age { get; set; }

        [DataMember]
        public CardInfo Card { get; set; }

        [DataMember]
        public Boolean HaveProtocol { get; set; }

        [DataMember]
        public Boolean HaveImages { get; set; }

        [DataMember]
        public string RoomName { get; set; }

        [DataMember]
        public string StudyName { get; set; }

        public override string ToString()
        {
            // Gives text such as "(CT, <short date>) - <room>". The short date follows the current
            // culture, and a null Modality or RoomName prints as empty.
            return String.Format("({0}, {1}) - {2}", Modality, DateTime.ToShortDateString(), RoomName);
        }
    }
}
