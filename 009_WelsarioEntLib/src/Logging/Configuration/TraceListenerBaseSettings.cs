using System;
using System.Runtime.Serialization;



namespace Welsario.EntLib.Logging.Configuration
{
    /// <summary>
    /// Property Order values start at 2, and these names also define the listener's supported
    /// attributes.
    /// </summary>
    [DataContract]
    public class TraceListenerBaseSettings : IExtensibleDataObject
    {
        /// <summary>
        /// Время ожидания пере повторной записи в случае ошибки записи
        /// </summary>
        public static readonly TimeSpan DefaultFailTimeOut = new TimeSpan(0, 0, 0, 15);

        /// <summary>
        /// Максимальный размер очереди на запись в базу
        /// </summary>
        public static readonly int DefaultMaxLogQueueLen = 1000;

        /// <summary>
        /// Запись в базу выполняется в отдельном потоке
        /// </summary>
        public static readonly bool DefaultThreadedMode = true;



        [DataMember(Order = 2)]
        public string ConnectionString { get; set; }

        [DataMember(Order = 3)]
        public TimeSpan FailTimeOut { get; set; }

        [DataMember(Order = 4)]
        public int MaxLogQueueLen { get; set; }

        [DataMember(Order = 5)]
        public bool ThreadedMode { get; set; }

        #region IExtensibleDataObject
        public ExtensionDataObject ExtensionData { get; set; }
        #endregion IExtensibleDataObject
    }
}
