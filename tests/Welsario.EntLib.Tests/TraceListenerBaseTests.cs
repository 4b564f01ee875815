/*
 * Drives a TraceListenerBase subclass whose logging context collects each LogEntry passed to
 * LogOut. The test writes one message, calls FlushAll and disposes the listener. It then expects
 * exactly one entry with that text and a priority of -1, delivered to the context the listener
 * created.
 */
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using NUnit.Framework;
using Welsario.EntLib.Logging;
using Welsario.EntLib.Logging.Configuration;

namespace Welsario.EntLib.Tests
{
    [TestFixture]
    public class TraceListenerBaseTests
    {
        class ListContext : LoggingContext
        {
            /// <summary>
            /// The list is static because the listener builds its own context through
            /// CreateLoggingContext, so the test never holds that instance. The lock guards the
            /// list against the writer thread that calls LogOut.
            /// </summary>
            public static readonly List<LogEntry> Written = new List<LogEntry>();

            public override void LogOut(LogEntry logEntry)
            {
                lock (Written)
                    Written.Add(logEntry);
            }

            /// <summary>
            /// Nothing to release, and the collected entries must stay readable after the listener
            /// is disposed.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
            }
        }

        class ListListener : TraceListenerBase
        {
            /// <summary>
            /// Returns the settings unchanged, so the base class runs with whatever settings it was
            /// given.
            /// </summary>
            protected override TraceListenerBaseSettings ValidateSettings(TraceListenerBaseSettings settings)
            {
                return settings;
            }

            protected override LoggingContext CreateLoggingContext()
            {
                return new ListContext();
            }
        }

        [Test]
        public void QueuedEntriesReachTheContextFromTheWriterThread()
        {
            using (var listener = new ListListener())
            {
                listener.Write("queued text");
                listener.FlushAll();
            }
            lock (ListContext.Written)
            {
                Assert.AreEqual(1, ListContext.Written.Count);
                Assert.AreEqual("queued text", ListContext.Written[0].Message);
                Assert.AreEqual(-1, ListContext.Written[0].Priority);
            }
        }
    }
}
