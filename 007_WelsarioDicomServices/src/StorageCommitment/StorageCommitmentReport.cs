/*
 * Holds the fields shared by the two report kinds and builds a report from a request. Each
 * MakeReport overload copies the transaction UID and media file-set fields from the request and
 * takes the retrieve AE titles from the caller. It then builds either
 * StorageCommitmentSuccessReport (event type 1) or StorageCommitmentFailureReport (event type 2).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary>
    /// Абстрактный класс представления набора DICOM данных в соответствии с требованованиями PS 3.4 J.1.2 (для N-EVENT-REPORT и N-ACTION-RQ)
    /// </summary>
    public abstract class StorageCommitmentReport : StorageCommitmentObject
    {
        /// <summary>
        /// Stub конструктор для deserialyzatoin
        /// </summary>
        protected StorageCommitmentReport(){}

        /// <summary>
        /// Элемент Retrieve AE Title
        /// </summary>
        [DicomElementAttribute(0x80054, DicomLib.VR.AE, DicomLib.ReqType.optional)]
        public readonly string[] RetrieveAETitle;

        /// <summary>
        /// Объект Sequence of Items в соответствии с p.J.1.2.1.2.2
        /// </summary>
        [DicomElementAttribute(0x81199, DicomLib.VR.SQ, DicomLib.ReqType.mandatory)]
        public readonly IEnumerable<StorageCommitmentReferencedStoredSOPSequence> ReferencedSOPSequence;

        /// <summary>
        /// The referenced sequence must not be null, even for a failure report with no stored
        /// items, while retrieve AE titles may be null. The event type and transaction UID are
        /// checked by the base constructor.
        /// </summary>
        public StorageCommitmentReport(int eventTypeID, string transactionUID, IEnumerable<StorageCommitmentReferencedStoredSOPSequence> referencedSOPSequence, 
            string[] retrieveAETitle, string storageMediaFileSetID, string storageMediaFileSetUID) : base(eventTypeID, transactionUID, storageMediaFileSetID, storageMediaFileSetUID)
        {
            if (referencedSOPSequence == null) throw new ArgumentNullException("referencedSOPSequence");
            ReferencedSOPSequence = referencedSOPSequence;
            RetrieveAETitle = retrieveAETitle;
        }

        /// <summary>
        /// For example, two stored items and one failed item give a failure report with two entries
        /// in ReferencedSOPSequence and one in FailedReferencedSOPSequence, while three stored
        /// items give a success report. Items with the base CID go into neither list.
        /// </summary>
        public static StorageCommitmentReport MakeReport(
            StorageCommitmentRequest request, IEnumerable<StorageCommitmentReferencedSOPSequence> referencedSOPSequence, string[] retrieveAETitle)
        {
            // Where and Cast are deferred, so these lists are read again from the source each time
            // they are enumerated.
            var failed = referencedSOPSequence.Where(rs => rs.CID == StorageCommitmentFailedSOPSequence.SCID).Cast<StorageCommitmentFailedSOPSequence>();
            // если объект имеет тип StorageCommitmentFailedSOPSequence его нужно включить в StorageCommitmentFailureReport
            if (failed.Any())
            {
                var success = referencedSOPSequence.Where(rs => rs.CID == StorageCommitmentReferencedStoredSOPSequence.SCID).Cast<StorageCommitmentReferencedStoredSOPSequence>();
                return new StorageCommitmentFailureReport(request.TransactionUID, success, failed, retrieveAETitle,
                    request.StorageMediaFileSetID, request.StorageMediaFileSetUID);
            }
            
            return new StorageCommitmentSuccessReport(request.TransactionUID, referencedSOPSequence.Where(rs => rs.CID == StorageCommitmentReferencedStoredSOPSequence.SCID).Cast<StorageCommitmentReferencedStoredSOPSequence>(),
                retrieveAETitle, request.StorageMediaFileSetID, request.StorageMediaFileSetUID);
        }

        /// <summary>
        /// C# picks this overload over the first one for a collection typed as stored items,
        /// because that type converts to a sequence of base items but not the other way.
        /// </summary>
        public static StorageCommitmentReport MakeReport(
            StorageCommitmentRequest request, IEnumerable<StorageCommitmentReferencedStoredSOPSequence> successReferencedSOPSequence, string[] retrieveAETitle)
        {
            return new StorageCommitmentSuccessReport(request.TransactionUID, successReferencedSOPSequence,
                retrieveAETitle, request.StorageMediaFileSetID, request.StorageMediaFileSetUID);
        }

        public static StorageCommitmentReport MakeReport(
            StorageCommitmentRequest request, IEnumerable<StorageCommitmentFailedSOPSequence> faildReferencedSOPSequence, string[] retrieveAETitle)
        {
            // An empty array is passed for the stored list because the constructor throws on null.
            return new StorageCommitmentFailureReport(request.TransactionUID, new StorageCommitmentReferencedStoredSOPSequence[0], 
                faildReferencedSOPSequence, retrieveAETitle, request.StorageMediaFileSetID, request.StorageMediaFileSetUID);
        }
    }
}
