using System;
using System.Collections.Generic;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary>
    /// Класс представления набора DICOM данных в соответствии с требованованиями PS 3.4 J.1.2
    /// </summary>
    public class StorageCommitmentRequest : StorageCommitmentObject
    {
        /// <summary>
        /// Объект ReferencedStudyComponentSequence в соответствии с p.J.1.2.1.1.1
        /// </summary>
        [DicomElementAttribute(0x81111, DicomLib.VR.SQ, DicomLib.ReqType.optional)]
        public readonly StorageCommitmentReferencedSOPSequence ReferencedStudyComponentSequence;

        /// <summary>
        /// Объект Sequence of Items в соответствии с p.J.1.2.1.1.1
        /// </summary>
        [DicomElementAttribute(0x81199, DicomLib.VR.SQ, DicomLib.ReqType.mandatory)]
        public readonly IEnumerable<StorageCommitmentReferencedStoredSOPSequence> ReferencedSOPSequence;

        /// <summary>
        /// Stub конструктор для deserialyzatoin
        /// </summary>
        protected StorageCommitmentRequest() { }

        /// <summary>
        /// A request always uses event type 1. Its sequence of referenced objects is required but
        /// may be empty.
        /// </summary>
        public StorageCommitmentRequest(string transactionUID, IEnumerable<StorageCommitmentReferencedStoredSOPSequence> referencedSOPSequence,
            string storageMediaFileSetID, string storageMediaFileSetUID) : base(1, transactionUID, storageMediaFileSetID, storageMediaFileSetUID)
        {
            // A null sequence is rejected here because the element is mandatory in the data set.
            if (referencedSOPSequence == null) throw new ArgumentNullException("referencedSOPSequence");
            ReferencedSOPSequence = referencedSOPSequence;
        }
    }
}
