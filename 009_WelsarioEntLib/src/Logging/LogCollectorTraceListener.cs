/*
 * Forwards log entries over a .NET Remoting IPC channel to an ILogCollector object at a fixed
 * local URL. Every logged item passes through LogOut, which rebuilds the channel and proxy and
 * then enqueues the entry; plain strings are first wrapped into a LogEntry by Write. After each
 * setup a timer calls the collector's Ready every ten seconds and tears the client down when that
 * call fails. The timer object is also the lock that keeps LogOut and the timer callback from
 * using the proxy and channel at the same time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Collections;
using System.Diagnostics;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

using Welsario.EntLib.Logging.Interfaces;

namespace Welsario.EntLib.Logging 
{
    [ConfigurationElementType(typeof(CustomTraceListenerData))]
    public class LogCollectorTraceListener : CustomTraceListener
    {
          // in millisecond
        const int CheckRemotingClientTimeout = 10000;		
        
        ILogCollector _collector=null;
        IChannel _channel = null;
        private Timer _timer;
        public LogCollectorTraceListener()
        {
            this.Constructor();
        }

        public LogCollectorTraceListener(string str) {
            this.Constructor();
        }

        /// <summary>
        /// The timer is created disarmed; only SetupRemotingClient gives it a schedule.
        /// </summary>
        private void Constructor() {
            // create timer checking remoting client
            _timer = new Timer(this.CheckRemotingClient);
        }

        private void CheckRemotingClient(Object obj)
        {
            lock (_timer)
            {
                // With no proxy there is nothing to check, for example after a failed send has
                // already cleaned up.
                if (_collector == null)
                    return;
                if (!Ready())
                    CleanupRemotingClient();
            }
        }

        /// <summary>
        /// Any exception from the remote call, such as an unreachable host, is treated as not
        /// ready.
        /// </summary>
        bool Ready()
        {
            if (_collector == null)
                return false;
            try
            {
                return _collector.Ready();
            }
            catch { }
            return false;
        }

        void SetupRemotingClient()
        {
            // Drops the proxy and channel from the previous call first, so each send registers a
            // fresh channel rather than a second one.
            CleanupRemotingClient();

            //  IPC channel for .NET Remoting is very fast
            IDictionary properties = new Hashtable();
            // An unnamed channel does not clash with an "ipc" channel the host registered itself.
            properties["name"] = string.Empty;
            BinaryClientFormatterSinkProvider binaryClientSinkProvider = new BinaryClientFormatterSinkProvider();
            IChannel channel = new IpcChannel(properties, binaryClientSinkProvider, null);
            ChannelServices.RegisterChannel(channel, false);
            _channel = channel;
            _collector = (ILogCollector)Activator.GetObject( //return transparent proxy of remote object
                typeof(ILogCollector),
                "ipc://localhost:9090/LogCollector"
                );

            _timer.Change(CheckRemotingClientTimeout, CheckRemotingClientTimeout);
        }


        void CleanupRemotingClient()
        {
            if (_collector != null)
            {
                // Disarms the timer so that no further checks run against the discarded proxy.
                _timer.Change(-1, -1);
                _collector = null;
            }
            // Unregisters only the channel registered here.
            if (_channel != null)
            {
                ChannelServices.UnregisterChannel(_channel);
                _channel = null;
            }
        }

        void LogOut(LogEntry logEntry)
        {
            lock (_timer)
            {
                // If setup or enqueue fails, the entry is dropped and the client is torn down; the
                // exception does not reach the caller.
                try
                {
                    SetupRemotingClient();
                    _collector.EnqueueLog(logEntry);
                }
                catch (Exception)
                {
                    CleanupRemotingClient();
                }
            }
        }

        public override void  TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            if (data is Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry entry = data as Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry;
                this.LogOut(entry);
            }
            else if (data is string)
                this.Write(data as string);
            else
                base.TraceData(eventCache, source, eventType, id, data);
        }


        public override void  Write(string message)
        {
            // Plain text becomes an entry with event id 0, priority -1 and Information severity,
            // so strings travel the same remoting path as LogEntry objects.
            LogEntry logEntry = new LogEntry();
            logEntry.EventId = 0;
            logEntry.Priority = -1;
            logEntry.Severity = TraceEventType.Information;
            logEntry.TimeStamp = DateTime.Now;
            logEntry.Message = message;
            this.LogOut(logEntry);
        }


        public override void  WriteLine(string message)
        {
            this.Write(message);
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            CleanupRemotingClient();
            _timer.Dispose();
        }


    }
}
