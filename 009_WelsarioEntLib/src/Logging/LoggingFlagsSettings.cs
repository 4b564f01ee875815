using System;
using System.Xml.Serialization;
using Welsario.Configuration.SettingsProviders;
using System.Runtime.Serialization;

namespace Welsario.EntLib.Logging
{
    /// <summary>
    /// Класс, отражающий настройки флагов логгирования. Например для панельных приложений, когда нет возможности установить флаги при запуске. Запись осуществляется в файлы .user.config в папке Users, поэтому пользователи имеют разрешения на запись.
    /// </summary>
    [AppSettingsPath("Enterprise Library/Logging/Logging Flags"
        , storeOutsideAppConfig: true
        )]
    [AppSettingsName("Logging Flags Settings")]
    [DataContract]
    public class LoggingFlagsSettings : ILoggingFlags
    {
        /// <summary>
        /// Members are serialized in the listed Order, so new flags should take the next number to
        /// keep already saved settings readable.
        /// </summary>
        [DataMember(Order = 1)]
        public bool LogDebug { get; set; }

        [DataMember(Order = 2)]
        public bool LogVerbose { get; set; }

        [DataMember(Order = 3)]
        public bool TraceSQLQueries { get; set; }
    }
}
