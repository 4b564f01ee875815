using System;
using System.Collections.Generic;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary>
    /// Класс представления набора DICOM данных, когда один или несколько объектов НЕ принимаются для Store действии(я)
    /// </summary>
    public class StorageCommitmentFailureReport : StorageCommitmentReport
    {
        /// <summary>
        /// Stub конструктор для deserialyzatoin
        /// </summary>
        protected StorageCommitmentFailureReport() { }

        /// <summary>
        /// Объект Sequence of Items в соответствии с p.J.1.2.1.2.2.1
        /// </summary>
        [DicomElementAttribute(0x81198, DicomLib.VR.SQ, DicomLib.ReqType.mandatory)]
        public readonly IEnumerable<StorageCommitmentFailedSOPSequence> FailedReferencedSOPSequence;

        /// <summary>
        /// Event type 2 is fixed here. The stored list may be empty, but it must not be null.
        /// </summary>
        public StorageCommitmentFailureReport(string transactionUID, IEnumerable<StorageCommitmentReferencedStoredSOPSequence> referencedSOPSequence,
            IEnumerable<StorageCommitmentFailedSOPSequence> failedReferencedSOPSequence,
            string[] retrieveAETitle, string storageMediaFileSetID, string storageMediaFileSetUID)
            : base(2, transactionUID, referencedSOPSequence, retrieveAETitle, storageMediaFileSetID, storageMediaFileSetUID)
        {
            // A null failed list is rejected because the failed sequence is mandatory for event
            // type 2.
            if (failedReferencedSOPSequence == null) throw new ArgumentNullException("failedReferencedSOPSequence");
            FailedReferencedSOPSequence = failedReferencedSOPSequence;
        }
    }
}
