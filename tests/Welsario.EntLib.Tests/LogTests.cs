/*
 * Writes entries through Log and looks for them in the log file, which LogText reads after
 * Log.Reset closes it; one test listens on Log.LogEvent instead. The file may hold entries from
 * earlier tests, so the asserts only check that it contains the expected text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using Welsario.EntLib.Logging;

namespace Welsario.EntLib.Tests
{
    /// <summary>
    /// Log writes through the listeners of the test assembly's .config: a flat file with
    /// "{severity}|{category}|{message}" lines.
    /// </summary>
    [TestFixture]
    public class LogTests
    {
        /// <summary>
        /// An absent file gives an empty string, so the assert fails on content instead of
        /// throwing.
        /// </summary>
        static string LogText()
        {
            // Closing the writer closes the file, so the text can be read.
            Log.Reset();
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "entlib-tests.log");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        [Test]
        public void WriteReachesConfiguredFileWithPropertiesFilledIn()
        {
            // The property fills {ServiceName} in the message, which the assert checks by its
            // fixed prefix.
            Log.Write("run {ServiceName}", null, new KeyValuePair<string, object>("ServiceName", "Main-" + Guid.NewGuid()));
            StringAssert.Contains("Information|General|run Main-", LogText());
        }

        [Test]
        public void CriticalExceptionIsWrittenWithItsFullTrace()
        {
            string marker = Guid.NewGuid().ToString();
            try
            {
                // Thrown and caught so the exception has a stack trace to write; an exception that
                // was never thrown has none.
                throw new InvalidOperationException(marker);
            }
            catch (Exception ex)
            {
                Log.WriteCritical(ex);
            }
            var text = LogText();
            // An exception is written as its type name, then " > ", then its message.
            StringAssert.Contains("Critical|General|System.InvalidOperationException > " + marker, text);
            StringAssert.Contains("Stack Trace:", text);
        }

        [Test]
        public void TitleArgumentReachesTheWrittenEntry()
        {
            string title = "Title-" + Guid.NewGuid();
            string written = null;
            // Filters on the message, since any other entry written in the meantime also raises
            // LogEvent.
            Action<Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry> capture = entry => { if (entry.Message == "titled") written = entry.Title; };
            Log.LogEvent += capture;
            try
            {
                Log.Write("titled", null, "General", System.Diagnostics.TraceEventType.Information, title);
            }
            finally
            {
                // LogEvent is static, so the handler is removed even if Write throws.
                Log.LogEvent -= capture;
            }
            Assert.AreEqual(title, written);
        }

        [Test]
        public void ExceptionDataKeyAlsoPassedAsPropertyIsStillWritten()
        {
            string marker = Guid.NewGuid().ToString();
            var ex = new InvalidOperationException(marker);
            ex.Data["Ward"] = "7";
            // Ward appears both in the exception's Data and among the properties, and the entry
            // must still be written.
            Log.WriteError(ex, null, new KeyValuePair<string, object>("Ward", "3"));
            StringAssert.Contains("Error|General|System.InvalidOperationException > " + marker, LogText());
        }

        [Test]
        public void RegisteredEventIsWrittenFromItsTemplate()
        {
            var uid = Guid.NewGuid();
            // The template is registered under a fresh GUID, and Write(uid, ...) fills {count}
            // from the property, giving 42.
            Log.RegisteredLogEntries[uid] = new LogEntryEx { RawMessage = "copied {count} files", Severity = System.Diagnostics.TraceEventType.Warning, Categories = new List<string> { "General" } };
            Log.Write(uid, new KeyValuePair<string, object>("count", 42));
            StringAssert.Contains("Warning|General|copied 42 files", LogText());
        }
    }
}
