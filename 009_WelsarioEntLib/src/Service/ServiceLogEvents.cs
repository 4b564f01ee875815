/*
 * Defines fixed GUIDs that tag service log events as start/stop, exception error or critical
 * error, and maps each one to a Russian display text.
 */
using System;

using Welsario.EntLib.Logging;

namespace Welsario.EntLib.Service
{
    public class ServiceLogEvents
    {
        public static Guid ServiceStartStop = new Guid(0x9E21F239, 0xC19E, 0x11e1, 0x96, 0xC3, 0x00, 0x15, 0x5D, 0x00, 0x03, 0x00); //9E21F239-C19E-11E1-96C3-00155D000300
        public static Guid ExceptionError = new Guid(0x62981584, 0x830A, 0x11e1, 0x96, 0xC1, 0x00, 0x15, 0x5D, 0x00, 0x03, 0x00); //62981584-830A-11E1-96C1-00155D000300
        public static Guid CriticalError = new Guid(0xB14548AD, 0xBA27, 0x11e1, 0x96, 0xC1, 0x00, 0x15, 0x5D, 0x00, 0x03, 0x00); //B14548AD-BA27-11E1-96C1-00155D000300

        /// <summary>
        /// Compares by GUID value, so any GUID other than the three defined here yields the
        /// unknown-type text.
        /// </summary>
        public static string LogEventTypeToString(Guid tp)
        {
            if (tp == ServiceStartStop)
                return "Запуск и остановка сервиса";
            else if (tp == ExceptionError)
                return "Ошибка";
            else if (tp == CriticalError)
                return "Критическая ошибка";
            else
                return "Неизвестный тип";
        }
    }
}
