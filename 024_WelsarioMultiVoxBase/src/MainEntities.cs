/*
 * Defines serializable data types for consultations, that is messages, snapshots, users, groups
 * and exams, along with small records for bulk data, text reports and file sources. Most classes
 * carry both Serializable and DataContract, so they work with binary serialization as well as
 * DataContractSerializer. For DataContractSerializer, only members marked DataMember belong to the
 * contract.
 */
using System;

using System.Drawing;
using System.Runtime.Serialization;
using Welsario.Dicom.Imaging;

namespace Welsario.MultiVox.Base
{
    [Serializable]
    [DataContract]
    public class ConsultMessageSnapshot
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public byte[] Image { get; set; }

        [DataMember]
        public string SnapshotMetadata { get; set; }
    }

    [Serializable]
    [DataContract]
    public class ConsultMessage
    {
        [DataMember]
        public Guid ID { get; set; }
        /// <summary>
        /// Сообщение
        /// </summary>
        [DataMember]
        public string Message { get; set; }
        /// <summary>
        /// Время
        /// </summary>
        [DataMember]
        public DateTime TimestampUTC { get; set; }

        /// <summary>
        /// отправитель
        /// </summary>
        [DataMember]
        public ConsultUser User { get; set; }
    }

    /// <summary>
    /// A struct, so assigning a ConsultUser or reading it from an array yields a copy. Changing the
    /// copy leaves the stored element unchanged.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct ConsultUser
    {
        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public string FullName { get; set; }
    }
    [Serializable]
    [DataContract]
    public struct ConsultGroup
    {
        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public string Name { get; set; }
    }
    
    [Serializable]
    [DataContract]
    public class ConsultExam
    {
        [DataMember]
        public Guid oID { get; set; }
        [DataMember]
        public int Sex { get; set; }
        /// <summary>
        /// A public field rather than a property, but still in the contract through DataMember.
        /// Null means no age was given.
        /// </summary>
        [DataMember]
        public int? Age;
        [DataMember]
        public string Modality { get; set; }
        [DataMember]
        public DateTime DateTimeUtc { get; set; }

        /// <summary>
        /// иды кадров
        /// </summary>
        [DataMember]
        public Guid[] Images { get; set; }
    }

    [Serializable]
    [DataContract]
    public class Consultation
    {
        [DataMember]
        public Guid ID { get; set; }
        /// <summary>
        /// Тема консультации
        /// </summary>
        [DataMember]
        public string Theme { get; set; }
        /// <summary>
        /// Вопрос
        /// </summary>
        [DataMember]
        public string Question { get; set; }
        /// <summary>
        /// Автор
        /// </summary>
        [DataMember]
        public Guid AuthorGuid { get; set; }

        [DataMember]
        public string AuthorFullName { get; set; }

        /// <summary>
        /// Время создания консультации
        /// </summary>
        [DataMember]
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// Время завершения консультации (если нет, то null)
        /// </summary>
        [DataMember]
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// Исследования
        /// </summary>
        [DataMember]
        public ConsultExam[] Exams { get; set; }
        /// <summary>
        /// кадры
        /// </summary>
        [DataMember]
        public Guid[] Images { get; set; }
        /// <summary>
        /// Участвовавшие
        /// </summary>
        [DataMember]
        public ConsultUser[] Participated
        {
            get
            {
                return participated;
            }
            set
            {
                participated = value;
            }
        }

        /// <summary>
        /// The empty-array default applies only to instances built with new. DataContractSerializer
        /// does not run field initializers, so a deserialized object without this element holds
        /// null.
        /// </summary>
        private ConsultUser[] participated = new ConsultUser[0];

        [DataMember]
        public ConsultGroup[] Groups
        {
            get
            {
                return groups;
            }
            set
            {
                groups = value;
            }
        }

        /// <summary>
        /// Same rule as participated: empty when constructed, but possibly null after
        /// deserialization.
        /// </summary>
        private ConsultGroup[] groups = new ConsultGroup[0];

        [DataMember]
        public ConsultUser[] Users
        {
            get
            {
                return users;
            }
            set
            {
                users = value;
            }
        }

        /// <summary>
        /// Same rule as participated: empty when constructed, but possibly null after
        /// deserialization.
        /// </summary>
        private ConsultUser[] users = new ConsultUser[0];
        
        /// <summary>
        /// Количество сообщений
        /// </summary>
        [DataMember]
        public int MessagesCount { get; set; }

        [DataMember]
        public DateTime? LastMessageTime { get; set; }
    }

    /// <summary>
    /// This class and the two types below carry only Serializable, so they have no explicit data
    /// contract of their own.
    /// </summary>
    [Serializable]
    public class BulkData
    {
        public string InstanceId { get; set; }
        public byte[] Data { get; set; }
    }

    [Serializable]
    public class TextReport
    {
        public Guid Id { get; set; }
        public string MethodName { get; set; }
        public DateTime DateTime { get; set; }
    }

    [Serializable]
    public struct FileSource
    {
        public Guid FileGuid { get; set; }
        public string FilePath { get; set; }
    }
}
