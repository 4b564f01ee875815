using System.Collections.Generic;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary>
    /// Класс представления набора DICOM данных, когда все объекты принимаются для Store действии(я)  
    /// </summary>
    public class StorageCommitmentSuccessReport : StorageCommitmentReport
    {
        /// <summary>
        /// Stub конструктор для deserialyzatoin
        /// </summary>
        protected StorageCommitmentSuccessReport(){}

        /// <summary>
        /// Event type 1 is fixed here, so this class always means that every referenced object was
        /// stored.
        /// </summary>
        public StorageCommitmentSuccessReport(string transactionUID, IEnumerable<StorageCommitmentReferencedStoredSOPSequence> referencedSOPSequence,
            string[] retrieveAETitle, string storageMediaFileSetID, string storageMediaFileSetUID)
            : base(1, transactionUID, referencedSOPSequence, retrieveAETitle, storageMediaFileSetID, storageMediaFileSetUID)
        {}
    }
}
