/*
 * Abstract Enterprise Library trace listener that writes each LogEntry through a LoggingContext
 * supplied by a subclass. Its settings are read lazily from the listener's configuration
 * attributes and then checked by the subclass. LogOut puts entries into a concurrent queue. In
 * threaded mode a single background thread drains that queue; otherwise the calling thread drains
 * it at once under _logQueueLock. Entries are peeked, written and only then dequeued, so a failed
 * write leaves the entry at the head. The queue is trimmed from the head once it grows past one
 * and a half times MaxLogQueueLen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.Runtime.Serialization;
using System.Configuration;

using System.Collections.Concurrent;


using Welsario.Framework.TypeExtensions;

namespace Welsario.EntLib.Logging
{
    public abstract class TraceListenerBase : CustomTraceListener
    {
        #region Setting
        /// <summary>
        /// Keys are lowercased to match TraceListener.Attributes, a StringDictionary that stores
        /// its keys in lower case.
        /// </summary>
        private static string ANAME_ConnectionString = "ConnectionString".ToLower();
        private static string ANAME_FailTimeOut = "FailTimeOut".ToLower();
        private static string ANAME_MaxLogQueueLen = "MaxLogQueueLen".ToLower();
        private static string ANAME_ThreadedMode = "ThreadedMode".ToLower();

        /// <summary>
        /// Tag put before every inner error or verbose message from this class; it is also the
        /// source of the queue-trim notice.
        /// </summary>
        private const string _innerErrorPrefix = "[Database Trace Listener]";

        /// <summary>
        /// Validate listener settings.
        /// </summary>
        protected abstract Welsario.EntLib.Logging.Configuration.TraceListenerBaseSettings ValidateSettings(
            Welsario.EntLib.Logging.Configuration.TraceListenerBaseSettings settings);

        /// <summary>
        /// Returning true lets callers that honour IsThreadSafe invoke this listener from several
        /// threads without serializing the calls; concurrency is handled by the queue and the locks
        /// below.
        /// </summary>
        public override bool IsThreadSafe
        {
            get
            {
                return true;
            }
        }
        #endregion

#region LogingContext
        /// <summary>
        /// Current write target: created in SetupLogingContext, then disposed and set to null by
        /// ClearContext.
        /// </summary>
        private LoggingContext _loggingContext;

        /// <summary>
        /// create loging database
        /// </summary>
        protected abstract LoggingContext CreateLoggingContext();
#endregion

        #region queue data processing
        /// <summary>
        /// Thread-safe очередь записей. ConcurrentQueue - thread-safe List https://msdn.microsoft.com/en-us/library/dd997305.aspx
        /// </summary>
        ConcurrentQueue<LogEntry> _logQueue = new ConcurrentQueue<LogEntry>();

        /// <summary>
        /// Оценка длины очереди без блокировки
        /// </summary>
        private int _estimatedLogQueueLen;

        /// <summary>
        /// Поток записи журнала
        /// </summary>
        private Thread _logThread;

        /// <summary>
        /// Максимальное число пустых проходов потока, после которого он завершается
        /// </summary>
        private const int LogThreadLoopMaxIdleCounter = 1000;

        /// <summary>
        /// The factory set by a constructor runs on first access and passes the settings to
        /// ValidateSettings; the result is then cached.
        /// </summary>
        Lazy<Welsario.EntLib.Logging.Configuration.TraceListenerBaseSettings> _settingsLazy { get; set; }
        /// <summary>
        /// Every settings read in this class goes through here, so the first LogOut, not the
        /// constructor, triggers ValidateSettings.
        /// </summary>
        protected Welsario.EntLib.Logging.Configuration.TraceListenerBaseSettings BaseSettings
        {
            get
            {
                return _settingsLazy.Value;
            }
        }

        /// <summary>
        /// потому что LogEntry не имеет удаления штатного (. 
        /// </summary>
        object _logQueueLock = new object();

        /// <summary>
        /// EventUID stamped on the trim notice, and checked by CheckLogQueueLen to recognise an
        /// earlier notice at the head of the queue.
        /// </summary>
        readonly Guid LogEntryRemovedEventUID = new Guid("{68F7907C-C339-42f2-884B-785CFAAF16EA}");        
#endregion

        /// <summary>
        /// Settings come from the configured attributes and are read only on first use of
        /// BaseSettings, not during construction.
        /// </summary>
        public TraceListenerBase()
        {
            _settingsLazy = new Lazy<Configuration.TraceListenerBaseSettings>(() =>
                {
                    var s = GetSettingsFromAttributes(null);
                    var ss = ValidateSettings(s);
                    return ss;
                });
        }

        /// <summary>
        /// Uses the given settings after ValidateSettings; configuration attributes are not
        /// consulted.
        /// </summary>
        public TraceListenerBase(Welsario.EntLib.Logging.Configuration.TraceListenerBaseSettings settings)
        {
            _settingsLazy = new Lazy<Configuration.TraceListenerBaseSettings>(() => ValidateSettings(settings));
        }

        /// <summary>
        /// Fills the given instance, or a new one when null. ConnectionString changes only when its
        /// key is present. The other three settings fall back to the class defaults when their key
        /// is missing or does not parse.
        /// </summary>
        protected virtual Welsario.EntLib.Logging.Configuration.TraceListenerBaseSettings GetSettingsFromAttributes(Welsario.EntLib.Logging.Configuration.TraceListenerBaseSettings settings)
        {
            if(settings == null)            
                settings = new Configuration.TraceListenerBaseSettings();
            
            IDictionary<string, string> dict = Attributes.ToDictionary();

            if(dict.Keys.Contains(ANAME_ConnectionString))
                settings.ConnectionString = dict[ANAME_ConnectionString];

            // Example: failtimeout="00:00:30" gives 30 seconds, while an absent or malformed value
            // gives the 15-second default.
            settings.FailTimeOut = ParseTimeSpanAttribute(dict, ANAME_FailTimeOut, Configuration.TraceListenerBaseSettings.DefaultFailTimeOut);

            settings.MaxLogQueueLen = ParseIntAttribute(dict, ANAME_MaxLogQueueLen, Configuration.TraceListenerBaseSettings.DefaultMaxLogQueueLen);

            settings.ThreadedMode = ParseBooleanAttribute(dict, ANAME_ThreadedMode, Configuration.TraceListenerBaseSettings.DefaultThreadedMode);

            return settings;
        }

        /// <summary>
        /// Return list of attribute names that should be supported by the TraceListener.
        /// </summary>
        protected override string[] GetSupportedAttributes()
        {
            return GetSupportedAttributesInternal();
        }

        /// <summary>
        /// Uses reflection to collect the public instance properties of TraceListenerBaseSettings
        /// that carry DataMember: ConnectionString, FailTimeOut, MaxLogQueueLen and ThreadedMode.
        /// ExtensionData has no DataMember and is left out.
        /// </summary>
        internal string[] GetSupportedAttributesInternal()
        {
            return typeof(Configuration.TraceListenerBaseSettings).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetCustomAttributes(true).Any(a => typeof(DataMemberAttribute).IsAssignableFrom(a.GetType())))
                .Select(p => { return p.Name; })
                .ToArray();
        }

        /// <summary>
        /// A null key, a missing key or text that TryParse rejects all give defValue. The int and
        /// bool variants follow the same rule, so maxlogqueuelen="abc" gives the default of 1000.
        /// </summary>
        protected TimeSpan ParseTimeSpanAttribute(IDictionary<string, string> dict, string key, TimeSpan defValue)
        {
            TimeSpan value;
            if(key != null && dict.Keys.Contains(key) && TimeSpan.TryParse(dict[key], out value))
                return value;
            return defValue;
        }

        protected int ParseIntAttribute(IDictionary<string, string> dict, string key, int defValue)
        {
            int value;
            if(key != null && dict.Keys.Contains(key) && int.TryParse(dict[key], out value))
                return value;
            return defValue;
        }

        protected bool ParseBooleanAttribute(IDictionary<string, string> dict, string key, bool defValue)
        {
            bool value;
            if(key != null && dict.Keys.Contains(key) && bool.TryParse(dict[key], out value))
                return value;
            return defValue;
        }



        #region Log Thread 
        
        /// <summary>
        /// Финализатор класса
        /// </summary>
        ~TraceListenerBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The drain thread is stopped after base disposal. StopLogThread sets StopRequest for
            // good, so entries logged afterwards are no longer saved.
            base.Dispose(disposing);

            if(_logThread != null)
                StopLogThread();
        }

        /// <summary>
        /// Both overloads pass this listener's own failures to Log.WriteInnerError, tagged with
        /// _innerErrorPrefix.
        /// </summary>
        protected void WriteInnerError(object message)
        {
            EntLib.Logging.Log.WriteInnerError(_innerErrorPrefix, message);
        }

        protected void WriteInnerError(string format, params object[] args)
        {
            EntLib.Logging.Log.WriteInnerError(_innerErrorPrefix, string.Format(format, args));
        }

        protected void WriteImmediate(string format, params object[] args)
        {
            EntLib.Logging.Log.WriteInnerVerbose(_innerErrorPrefix, string.Format(format, args));
        }


        /// <summary>
        /// Reuses the context while it is under ten minutes old, measured from CreationTime in
        /// local time. Example: a context created 12 minutes ago gives ts = 12, so it is disposed
        /// and CreateLoggingContext builds a new one.
        /// </summary>
        private void SetupLogingContext()
        {
            if(_loggingContext != null)
            {
                double ts = (DateTime.Now - _loggingContext.CreationTime).TotalMinutes;
                if(ts < 10)
                    return;

                ClearContext();
            }

            _loggingContext = CreateLoggingContext();
        }

        /// <summary>
        /// Errors from Dispose are swallowed so the field is still reset to null, and the next
        /// write builds a fresh context.
        /// </summary>
        private void ClearContext()
        {
            if(_loggingContext != null)
            {
                try
                {
                    _loggingContext.Dispose();
                }
                catch { }

                _loggingContext = null;
            }
        }


        /// <summary>
        /// Wraps plain text in a LogEntryEx with event id 0, priority -1, Information severity and
        /// the local time, then sends it down the same path as structured entries.
        /// </summary>
        public override void Write(string message)
        {
            LogEntryEx logEntry = new LogEntryEx();
            logEntry.EventId = 0;
            logEntry.Priority = -1;
            logEntry.Severity = TraceEventType.Information;
            logEntry.TimeStamp = DateTime.Now;
            logEntry.Message = message;
            LogOut(logEntry);
        }

        /// <summary>
        /// No line terminator is added; a line becomes one entry, as with Write.
        /// </summary>
        public override void WriteLine(string message)
        {
            Write(message);
        }

        /// <summary>
        /// A LogEntry is queued as it is and a string becomes an entry through Write; any other
        /// payload goes to the base TraceListener handling.
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            if(data is LogEntry)
            {
                LogOut(data as LogEntry);
                return;
            }

            if(data is string)
            {
                Write(data as string);
                return;
            }

            base.TraceData(eventCache, source, eventType, id, data);
        }

        /// <summary>
        /// Записывает лог в базу. Внимание - при ошибке запись не возбуждает эксепшн, записывается в файлы _innerErrorPrefix
        /// </summary>
        /// <param name="logEntry"></param>
        public void LogOut(LogEntry logEntry)
        {
            try
            {
                // Threaded mode only enqueues and makes sure the drain thread is running, so the
                // caller does not wait for the write.
                if(BaseSettings.ThreadedMode)
                {
                    EnqueueLogEntry(logEntry);
                    StartLogThread();
                }
                else
                {
                    // Non-threaded mode drains the whole queue on the caller's thread. Monitor
                    // locks are reentrant, so the nested lock in SaveLogEntries does not block
                    // here.
                    EnqueueLogEntry(logEntry);
                    lock(_logQueueLock)
                    {
                        SaveLogEntries();
                    }
                }
            }
            catch(Exception ex)
            {
                // A failure drops the context under the lock so the next attempt opens a new one,
                // and the error is reported instead of thrown. The entry that failed stays at the
                // head of the queue.
                lock(_logQueueLock)
                {
                    ClearContext();
                }
                WriteInnerError(ex);
            }
        }
        #endregion Log Thread


        #region Log Thread Proc
        private readonly object _logThreadLock = new object();

        /// <summary>
        /// Stat Logging Thread
        /// </summary>
        private void StartLogThread()
        {
            // Создаем объект потока для обработки записей журнала
            lock(_logThreadLock)
            if(_logThread == null || !_logThread.IsAlive)
            {
                // A new thread is made when none exists or the previous one ended after idling. It
                // is a background thread, so it does not keep the process alive.
                _logThread = new Thread(LogThreadLoop);
                _logThread.Name = "EntLib database logging thread";
                _logThread.IsBackground = true;
                _logThread.Priority = ThreadPriority.BelowNormal;
                _logThread.Start();
            }
        }


        /// <summary>
        /// Поток, вычитывающий FIFO из очереди
        /// </summary>
        private void LogThreadLoop()
        {
            try
            {
                int idleCounter = 0;

                // Each pass either drains the queue or sleeps 10 ms and recounts. The finally
                // block runs ClearContext after every pass, so here a context lives for at most
                // one pass.
                while(!StopRequest)
                {
                    try
                    {
                        // The estimate is read without a lock; entries it misses are found by the
                        // locked recount in the idle branch.
                        if(_estimatedLogQueueLen > 0)
                        {
                            idleCounter = 0;
                            SaveLogEntries();
                        }
                        else
                        {
                            Thread.Sleep(10);

                            lock(_logQueueLock)
                            {
                                _estimatedLogQueueLen = _logQueue.Count;
                            }

                            if(_estimatedLogQueueLen == 0)
                            {
                                idleCounter++;

                                // The thread ends after more than 1000 consecutive empty recounts,
                                // at least about 10 seconds of 10 ms sleeps; the next LogOut
                                // starts a new thread.
                                if(idleCounter > LogThreadLoopMaxIdleCounter)
                                    // Нет запросов - завершаем поток
                                    break;
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failing pass is reported and then paused for FailTimeOut. An interrupt
                        // from StopLogThread during a pass is also caught here, and the loop then
                        // ends because StopRequest was set first.
                        WriteInnerError(ex);

                        Wait(BaseSettings.FailTimeOut);
                    }
                    finally
                    {
                        ClearContext();
                    }
                }
            }
            catch(ThreadInterruptedException)
            { }
            catch(ThreadAbortException)
            {
                // Cancels the abort raised by StopLogThread, so the thread ends by leaving this
                // method.
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// Приостанавливает основной поток обработки на заданный интервал времени
        /// если в это время поток обработки будет переведен в режим StopRequest
        /// то он завершит "ожидание" и досрочно возвращает управление
        /// </summary>
        private void Wait(TimeSpan timeSpan)
        {
            // Sleeps in 10 ms steps and checks StopRequest between them. The default 15-second
            // FailTimeOut takes up to 1500 steps.
            for(double v = timeSpan.TotalMilliseconds; (!StopRequest) && (v > 0); v -= 10)
                Thread.Sleep(10);
        }

        private bool _stopRequest;
        /// <summary>
        /// One-way flag: assigning true sets it and assigning false throws
        /// InvalidOperationException. Nothing in this class resets it.
        /// </summary>
        private bool StopRequest
        {
            get { return _stopRequest; }
            set
            {
                if(_stopRequest = !value)
                    throw new InvalidOperationException(" _stopRequest = true && value == false");
                _stopRequest = true;
            }
        }

        /// <summary>
        /// Останавливает поток обработки
        /// </summary>
        private void StopLogThread()
        {
            // The flag is set before the interrupt so the woken loop sees it and exits. If the
            // thread has not ended after 500 ms, it is aborted.
            StopRequest = true;
            _logThread.Interrupt();
            if(!_logThread.Join(500))
                _logThread.Abort();
            _logThread = null;
        }
        #endregion Log Thread Proc



        #region Log Queue Proc

        /// <summary>
        /// Добавляет запись в очередь на запись в базу
        /// </summary>
        /// <param name="logEntry"></param>
        private void EnqueueLogEntry(LogEntry logEntry)
        {
            CheckLogQueueLen();

            _logQueue.Enqueue(logEntry);
            _estimatedLogQueueLen += 1;
        }

        /// <summary>
        /// Удаляет записи из начала очереди до тех пор, пока длина очереди не станет равной MaxLogQueueLen
        /// </summary>
        private void CheckLogQueueLen()
        {
            // Trimming starts only above 1.5 times the limit, using integer division: the default
            // 1000 gives 1500, and a limit of 3 gives 4.
            int maxLogQueueLenPlus = BaseSettings.MaxLogQueueLen * 3 / 2;

            // Чтобы не блокировать каждый раз монитор, сначала будем надеятся, что очередь не полна и не проверяем очередь под монитором.
            if(_estimatedLogQueueLen > maxLogQueueLenPlus)
            {
                _estimatedLogQueueLen = _logQueue.Count;

                if(_estimatedLogQueueLen > maxLogQueueLenPlus)
                {
                    lock(_logQueueLock)
                    {
                        // Cuts the queue back to MaxLogQueueLen; for example, 1600 queued with the
                        // default limit removes up to 600 of the oldest entries. Reaching an
                        // earlier notice dequeues it and stops without counting it. If that notice
                        // comes first, no new notice is written.
                        int needRemoveCount = _logQueue.Count - BaseSettings.MaxLogQueueLen;
                        int realRemovedCount = 0;

                        while(realRemovedCount < needRemoveCount)
                        {
                            // Всегда обрезаем очередь с начала - первые записи считаем менее важными.
                            LogEntry logEntry;
                            if(_logQueue.TryDequeue(out logEntry))
                            {
                                LogEntryEx logEntryEx = logEntry as LogEntryEx;
                                // Если мы уже обрезали однажды очередь и записали предупреждение о том, что при этом было удалено N элементов,
                                // то из очереди удаляется ранее написанное сообщение - вместо него запишется сообщение о том, что происходит очередное удаление.
                                if(logEntryEx != null && logEntryEx.EventUID == LogEntryRemovedEventUID)
                                    break;

                                ++realRemovedCount;
                            }
                        }

                        _estimatedLogQueueLen = _logQueue.Count;

                        // The notice reports the removed count and the limit as named values, and
                        // carries LogEntryRemovedEventUID so a later trim can recognise it.
                        if(realRemovedCount > 0)
                            EntLib.Logging.Log.Write("Произведено удаление '{removedCount}' событий из очереди в связи с ее ограничением в '{MaxLogQueueLen}' записей, т.е. передача происходит недостаточно быстро."
                                , LogEntryRemovedEventUID
                                , "General"
                                , TraceEventType.Error
                                , _innerErrorPrefix
                                , -1
                                , new KeyValuePair<string, object>[]
                                {
                                    new KeyValuePair<string, object>("removedCount", realRemovedCount),
                                    new KeyValuePair<string, object>("MaxLogQueueLen", BaseSettings.MaxLogQueueLen)
                                }
                                );
                    }
                }
            }
        }


        /// <summary>
        /// Запись в таблицу журнала из очереди
        /// </summary>
        private void SaveLogEntries()
        {
            // Saves entries one by one until the queue is empty or a stop is requested. Exceptions
            // from a write propagate to the caller.
            while(!StopRequest)
            {
                // Below the limit, entries are written without the lock. At or above it, each
                // write holds _logQueueLock, so it cannot interleave with head trimming.
                if(_estimatedLogQueueLen < BaseSettings.MaxLogQueueLen)
                {
                    if(!SaveLogEntry())
                        break;
                    _estimatedLogQueueLen -= 1;
                    continue;
                }

                lock(_logQueueLock)
                {
                    if(!SaveLogEntry())
                        break;
                    _estimatedLogQueueLen -= 1;
                    continue;
                }
            }
        }

        private bool SaveLogEntry()
        {
            SetupLogingContext();

            LogEntry logEntry;
            // The entry is peeked rather than dequeued: if the context's LogOut throws, the entry
            // stays at the head and is retried.
            if(_logQueue.TryPeek(out logEntry))
                _loggingContext.LogOut(logEntry);
            else
                return false;

            // The entry is removed only if the same object is still at the head after the write.
            // Otherwise it is left in place, and the method still returns true.
            LogEntry logEntry2;

            // Пока пишем в базу удаления не делаем
            // Если запись была там добавлена на начало очереди (методом Unshift)
            // то нельзя пихать на место нее какую-то другую.
            // И лочим поэтому снова.
            if(_logQueue.TryPeek(out logEntry2) && logEntry == logEntry2)
                if(!_logQueue.TryDequeue(out logEntry2))
                    throw new Exception("_logQueue.TryDequeue(out logEntry2)");
            // иначе это шутки программиста для тестов, и запись следует оставить в очереди
            // пока не разрешим ситуацию - т.е. ее очистят онлайн

            return true;
        }


        public override void Flush()
        {
            base.Flush();
        }

        /// <summary>
        /// Этот метод не является обязательным, по-этому Public
        /// В тестах через него мы дожимаем очередь до конца 
        /// </summary>
        public void FlushAll()
        {
            // In threaded mode this blocks, with no timeout, until both the estimate and the real
            // queue count reach zero; in non-threaded mode it returns at once.
            if(BaseSettings.ThreadedMode)
            {
                while(_estimatedLogQueueLen > 0)
                    Thread.Sleep(10);

                while(_logQueue.Count > 0)
                    Thread.Sleep(100);
            }
        }
        #endregion Log Queue Proc
    }
}
