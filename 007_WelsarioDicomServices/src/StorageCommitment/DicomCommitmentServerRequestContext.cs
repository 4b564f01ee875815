namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary> Класс параметров контекста сессии DICOM сервера. </summary>
    public struct DicomCommitmentServerRequestContext
    {
        /// <summary> Признак режима предварительной проверки (то есть запрос на проверку) </summary>
        public bool Preview { get; set; }

        /// <summary> UID транзакции </summary>
        public string TransactionUID { get; set; }

        /// <summary> Контактная информация </summary>
        public DicomEndPoint PeerEndPoint { get; set; }
    }
}
