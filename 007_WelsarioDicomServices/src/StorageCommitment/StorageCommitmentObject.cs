using Welsario.Dicom.Lib;
using System;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary>
    /// This is the shared base for requests and reports: it holds the transaction UID and the file
    /// set identifiers.
    /// </summary>
    public abstract class StorageCommitmentObject : DicomSerializableObject
    {
        /// <summary>
        /// Элемент Transaction UID (0008,1195) в соответствии с p.J.1.2.1.1.1 или p.J.1.2.1.2.1
        /// </summary>
        [DicomElementAttribute(0x81195, DicomLib.VR.UI, DicomLib.ReqType.mandatory)]
        public readonly string TransactionUID;

        /// <summary>
        /// Элемент Storage Media File-set ID (0088,0130) в соответствии с p.J.1.2.(1|2).1
        /// </summary>
        [DicomElementAttribute(0x880130, DicomLib.VR.CS, DicomLib.ReqType.optional)]
        public readonly string StorageMediaFileSetID;

        /// <summary>
        /// Элемент Storage Media File-set UID (0088,0140) в соответствии с p.J.1.2.(1|2).1
        /// </summary>
        [DicomElementAttribute(0x880140, DicomLib.VR.UI, DicomLib.ReqType.optional)]
        public readonly string StorageMediaFileSetUID;

        /// <summary>
        /// The parameterless constructor is used for deserialization and skips the event type and
        /// UID checks.
        /// </summary>
        protected StorageCommitmentObject() { }

        protected StorageCommitmentObject(int eventTypeID, string transactionUID, string storageMediaFileSetID, string storageMediaFileSetUID)
        {
            // Only 1 (all objects succeeded) and 2 (some objects failed) are accepted.
            if (eventTypeID != 1 && eventTypeID != 2) throw new ArgumentException("!(eventTypeID == 1 || eventTypeID == 2)");
            // The transaction UID links a report back to its request, so it must not be null.
            if (transactionUID == null) throw new ArgumentNullException("transactionUID");
            EventTypeID = eventTypeID;
            TransactionUID = transactionUID;
            StorageMediaFileSetID = storageMediaFileSetID;
            StorageMediaFileSetUID = storageMediaFileSetUID;
        }

        /// <summary>
        /// Тип события "1" или "2"
        /// </summary>
        public int EventTypeID { get; protected set; }
    }
}
