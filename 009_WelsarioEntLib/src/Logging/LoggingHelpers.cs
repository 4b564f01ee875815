/*
 * Fills "{Key}" placeholders in a log message from the entry's extended properties. For example,
 * "run '{ServiceName}'" with ServiceName = svc becomes "run 'svc'".
 */
using System;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Welsario.EntLib.Logging
{
    public static class LoggingHelpers
    {
        public static string InterpolateLogMessage(string message, LogEntry logEntry)
        {
            string messageFormat = message;

            foreach (var item in logEntry.ExtendedProperties)
            {
                // A null property value makes Replace remove the token entirely; tokens with no
                // matching property are left as they are.
                messageFormat = messageFormat.Replace(string.Format("{{{0}}}", item.Key), item.Value != null ? item.Value.ToString() : null);
            }

            return messageFormat.ToString();
        }
    }
}
