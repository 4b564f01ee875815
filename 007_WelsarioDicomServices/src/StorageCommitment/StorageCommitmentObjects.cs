/*
 * Defines the sequence items of storage commitment data sets. A base item holds the referenced SOP
 * class and instance UIDs, a stored item adds retrieve and media file-set fields, and a failed
 * item adds a failure reason. Each kind writes its own CID Guid, which
 * StorageCommitmentReport.MakeReport reads to sort mixed items into success and failure lists.
 */
using System;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary>
    /// Объект (последовательность) для задания элемента "ReferencedStudyComponentSequence" набора данных "N-ACTION-RQ (PS 3.4 J.1.2.1.1.1)"
    /// </summary>
    public class StorageCommitmentReferencedSOPSequence : DicomSequence
    {
        [DicomElementAttribute(0x81150, DicomLib.VR.UI, DicomLib.ReqType.mandatory)]
        public readonly string ReferencedSOPClassUID;

        [DicomElementAttribute(0x81155, DicomLib.VR.UI, DicomLib.ReqType.mandatory)]
        public readonly string ReferencedSOPInstanceUID;

        public StorageCommitmentReferencedSOPSequence()
        {
            // This is the base item's CID. Derived constructors run this first and then overwrite
            // it with their own SCID.
            CID =new Guid("26514481-4fe1-4dc1-8a5f-357715d53a8c");
        }

        public StorageCommitmentReferencedSOPSequence(string referencedSOPClassUID, string referencedSOPInstanceUID) : this()
        {
            ReferencedSOPClassUID = referencedSOPClassUID;
            ReferencedSOPInstanceUID = referencedSOPInstanceUID;
        }
    }

    /// <summary>
    /// Объект (последовательность) для задания элемента "ReferencedSOPSequence" набора данных "StorageCommitment.report.Request (PS 3.4 J.3.4)"
    /// для "(1) успеха"
    /// </summary>
    public class StorageCommitmentReferencedStoredSOPSequence : StorageCommitmentReferencedSOPSequence
    {
        /// <summary>
        /// Marks an item as committed; MakeReport puts only items with this CID into
        /// ReferencedSOPSequence.
        /// </summary>
        public static readonly Guid SCID = new Guid("fa745eed-bedb-435c-bf9f-019b77eb360f");

        [DicomElementAttribute(0x80054, DicomLib.VR.AE, DicomLib.ReqType.optional)]
        public readonly string[] RetrieveAETitle;

        [DicomElementAttribute(0x880130, DicomLib.VR.CS, DicomLib.ReqType.optional)]
        public readonly string StorageMediaFileSetID;

        [DicomElementAttribute(0x880140, DicomLib.VR.UI, DicomLib.ReqType.optional)]
        public readonly string StorageMediaFileSetUID;

        public StorageCommitmentReferencedStoredSOPSequence()
        {
            CID = SCID;
        }

        public StorageCommitmentReferencedStoredSOPSequence(string referencedSOPClassUID, string referencedSOPInstanceUID, 
            string[] retrieveAETitle, string storageMediaFileSetID, string storageMediaFileSetUID) : base(referencedSOPClassUID, referencedSOPInstanceUID)
        {
            // This runs after the base constructor, whose this() call wrote the base CID, so the
            // derived value is the one kept.
            CID = SCID;
            RetrieveAETitle = retrieveAETitle;
            StorageMediaFileSetID = storageMediaFileSetID;
            StorageMediaFileSetUID = storageMediaFileSetUID;
        }
    }

    /// <summary>
    /// Объект (последовательность) для задания элемента "FailedSOPSequence" набора данных "StorageCommitment.report.Request (PS 3.4 J.3.4)"
    /// для "(2) не все объекты удачно"
    /// </summary>
    public class StorageCommitmentFailedSOPSequence : StorageCommitmentReferencedSOPSequence
    {
        /// <summary>
        /// Marks an item as failed; a single such item in MakeReport's input turns the result into
        /// a failure report.
        /// </summary>
        public static readonly Guid SCID = new Guid("b4cb490e-6802-4ea9-8a5b-56c0c09ad191");

        /// <summary>
        /// The field is nullable, so a failure can be reported without a reason.
        /// </summary>
        [DicomElementAttribute(0x81197, DicomLib.VR.US, DicomLib.ReqType.optional)]
        public readonly int? FailureReason;

        public StorageCommitmentFailedSOPSequence()
        {
            CID = SCID;
        }

        public StorageCommitmentFailedSOPSequence(string referencedSOPClassUID, string referencedSOPInstanceUID,
            int? failureReason) : base(referencedSOPClassUID, referencedSOPInstanceUID)
        {
            CID = SCID;
            FailureReason = failureReason;
        }

        /// <summary>
        /// Copies both UIDs from any item, such as one taken from a request, and gives the new item
        /// the failed CID and the given reason.
        /// </summary>
        public StorageCommitmentFailedSOPSequence(StorageCommitmentReferencedSOPSequence rs, int? failureReason) : this(rs.ReferencedSOPClassUID, rs.ReferencedSOPInstanceUID, failureReason)
        {
        }
    }
}
