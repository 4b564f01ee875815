using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Welsario.Framework.Reflection;
using System.Text;
using System.Collections.Concurrent;
using Welsario.EntLib;
using System.Runtime.Serialization;

namespace Welsario.EntLib.Logging
{
  /// <summary>
  /// Class providing static methods to write log messages to
  /// different destinations. It allows for writing string and
  /// object messages, as well as log messages with customized
  /// <see cref="LogEntry"/> objects.
  /// </summary>
  public static class Log
  {
    /// <summary>
    /// Синхронизация.
    /// </summary>
    static readonly object sync = new object();


    /// <summary>
    /// Внутренний объект записи журнала логирования.
    /// </summary>
    static volatile LogWriter _writer;

    /// <summary>
    /// Внутренний объект записи журнала логирования c путём по умолчанию.
    /// </summary>
    static volatile LogWriter _innerErrorWriter;


    #region

    /// <summary>
    /// Уровень приоритета сообщения в журнале логирования по умолчанию.
    /// </summary>
    const int DefaultPriority = -1;

    /// <summary>
    /// Уровень серьезности сообщения в журнале логирования по умолчанию.
    /// </summary>
    const TraceEventType DefaultSeverity = TraceEventType.Information;

    /// <summary>
    /// Id события в журнале логирования по умолчанию.
    /// </summary>
    const int DefaultEventId = 1;

    /// <summary>
    /// Поле записи журнала логирования по умолчанию.
    /// </summary>
    const string DefaultTitle = "";
 
    /// <summary>
    /// Категории журнала логирования по умолчанию.
    /// </summary>
    static readonly ICollection<string> defaultCategoriesList = new List<string> { "General" };

    /// <summary>
    /// Категории журнала логирования для отладки.
    /// </summary>
    static readonly ICollection<string> debugCategoriesList = new List<string> { "Debug" };


    /// <summary>
    /// Формат системного лога c полным описанием события.
    /// </summary>
    static bool _detailFormat;


    /// <summary>
    /// Имя форматера по умолчанию.
    /// </summary>
    const string DefaultTextFormatterName = "Welsario Default Text Formater";

    /// <summary>
    /// Имя встроенного в Enterprise Library файлового логера по умолчанию.
    /// </summary>
    const string DefaultDebugTraceListenerName = "Welsario Default Debug Trace Listener";

    /// <summary>
    /// Имя файлового логера по умолчанию.
    /// </summary>
    const string DefaultFileTraceListenerName = "Welsario Default File Trace Listener";

/// <summary>
    /// Имя сборщика логов в базу данных.
    /// </summary>
    const string DefaultDatabaseTraceListenerName = "Welsario Default Database Trace Listener";
    
    /// <summary>
    /// Имя сборщика логов.
    /// </summary>
    const string DefaultCollectorTraceListenerName = "Welsario Default Collector Trace Listener";

    /// <summary>
    /// Имя сборщика логов в журнал событий NT.
    /// </summary>
    const string DefaultEventTraceListenerName = "Welsario Default Event Trace Listener";

    /// <summary>
    /// Переключатель подавления записи событий типа Transfer.
    /// </summary>
    static BooleanSwitch _suppressLogTransferBooleanSwitch = new BooleanSwitch("SuppressLogTransfer", "SuppressLogTransfer", "false");


    #endregion

    #region Contenxt:  SetContextItem , FlushContextItems (Добавить (-ить) объект в котекст текущего потока.)

    /// <summary>
    /// Добавит <paramref name="value"/> элемента в словарь контекста потока с ключом <paramref name="key"/>.
    /// </summary>
    public static void SetContextItem(object key, object value)
    {
      Writer.SetContextItem(key, value);
    }

    /// <summary>
    /// Очищает содержимое словаря контекста текущего потока.
    /// </summary>
    public static void FlushContextItems()
    {
      Writer.FlushContextItems();
    }
    #endregion

    #region RegisteredLogEntries  Словарь зарегистрированных базовых событий.
    /// <summary>
    /// Словарь зарегистрированных базовых событий.
    /// </summary>
    public static IDictionary<Guid, LogEntryEx> RegisteredLogEntries { get; private set; }

    static Log()
    {
      RegisteredLogEntries = new Dictionary<Guid, LogEntryEx>();
    }
    #endregion

    #region Log Event's

    /// <summary>
    /// Событие записи события в журнал логирования.
    /// </summary>
    /// <remarks>
    /// Событие может быть перехвачено подписанным на него внешним объектом.
    /// </remarks>
    public static event Action<LogEntry> LogEvent;
    public static event Action<LogEntry> InnerLogEvent;
    #endregion

    #region Write  Методы, уровень приоритета сообщения Debug и ниже (Write)
    /// <summary>
    /// Запись сообщения уровня приоритета Debug в журнал по умолчанию (Write)
    /// </summary>
    public static void Write(object message)
    {
      // Objects that build their own entry skip message formatting and go straight to the LogEntry
      // overload.
      if (message is ILogEntryConstructor)
      {
        Write((message as ILogEntryConstructor).ToLogEntry());
      }
      else
      {
        // Сообщение точно не переопределяет метод LogEntryConstructor#ToLogEntry(),
        // так что нет смысла обращатся к реализации `ILogEntryConstructor`.

        Write(message, null, defaultCategoriesList, DefaultSeverity, DefaultTitle, DefaultPriority, DefaultEventId, null);
      }

    }

    public static void Write(object message, Guid? eventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(message, eventUID, defaultCategoriesList, DefaultSeverity, DefaultTitle, DefaultPriority, DefaultEventId, properties);
    }

    public static void Write(Guid eventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(null, eventUID, defaultCategoriesList, DefaultSeverity, DefaultTitle, DefaultPriority, DefaultEventId, properties);
    }

    public static void Write(object message, Guid? eventUID, string category, params KeyValuePair<string, object>[] properties)
    {
      Write(message, eventUID, new[] { category }, DefaultSeverity, DefaultTitle, DefaultPriority, DefaultEventId, properties);
    }

    /// <summary>
    /// Запись сообщения определенного серьезности в журнал по умолчанию (Write)
    /// </summary>
    public static void Write(object message, Guid? eventUID, string category, TraceEventType severity, params KeyValuePair<string, object>[] properties)
    {
      Write(message, eventUID, new[] { category }, severity, DefaultTitle, DefaultPriority, DefaultEventId, properties);
    }

    public static void Write(object message, Guid? eventUID, string category, TraceEventType severity, string title, params KeyValuePair<string, object>[] properties)
    {
      Write(message, eventUID, new[] { category }, severity, title, DefaultPriority, DefaultEventId, properties);
    }

    public static void Write(object message, Guid? eventUID, string category, TraceEventType severity, string title, int eventID, params KeyValuePair<string, object>[] properties)
    {
      // Here eventID lands in the eventId parameter and DefaultPriority in priority, in the order
      // the full overload takes them.
      Write(message, eventUID, new[] { category }, severity, title, eventID, DefaultPriority, properties);
    }

    public static void Write(object message, Guid? eventUID, string category, TraceEventType severity, string title, int eventID, int priority, params KeyValuePair<string, object>[] properties)
    {
      Write(message, eventUID, new[] { category }, severity, title, eventID, priority, properties);
    }

    public static void Write(object message,
                             Guid? eventUID,
                             ICollection<string> categories,
                             TraceEventType severity,
                             string title,
                             int eventId,
                             int priority,
                             IEnumerable<KeyValuePair<string, object>> properties
                            )
    {
      // Transfer entries are dropped before any other work when the "SuppressLogTransfer" switch
      // is on; the switch defaults to off.
      if (severity == TraceEventType.Transfer && _suppressLogTransferBooleanSwitch.Enabled)
        return;

      object entryLock = null;
      try
      {

        //  вначале найдем LogEntryEx из журнала, если задан EventUID
        bool found = false;
        LogEntryEx logEntryEx = null;
        // A registered entry is reused as the shared object held in RegisteredLogEntries, so the
        // properties and fields set below stay on it and carry into later writes of the same
        // event.
        if (eventUID.HasValue && RegisteredLogEntries.ContainsKey(eventUID.Value))
        {
          found = true;
          logEntryEx = RegisteredLogEntries[eventUID.Value];
          // The registered entry stays locked until it is written, so writes of one event do not
          // interleave.
          System.Threading.Monitor.Enter(logEntryEx);
          entryLock = logEntryEx;
          // CopyProperties merges into the registered entry's own dictionary: keys passed now
          // overwrite values left from an earlier call, and other keys stay.
          logEntryEx.ExtendedProperties = CopyProperties(logEntryEx, properties);        
          
          // With no message given, the registered entry's raw text becomes the message, so a
          // registered event can be logged by its Guid alone.
          if (message == null)
            message = logEntryEx.RawMessage;
        }
        else
          if (message == null && eventUID.HasValue)
          {
            // An unknown Guid with no message is reported through this same method under a fixed
            // Guid, then logging goes on with a fresh entry. The following message.ToString() then
            // throws on the null message and the catch sends it to the inner error log.
            Write("Cобытие с идентификатором '{eventUID}' не зарегистрированно в словаре Log.RegisteredLogEntries.",
                  new Guid("{9DA2E7BA-0381-4c4b-8A32-B6821C0A05F0}"), 
                  "General", TraceEventType.Error, "[Database Trace Listener]", -1,
                  new KeyValuePair<string, object>("eventUID", eventUID)
                  );
          }

        if (logEntryEx == null)
        {
          logEntryEx = new LogEntryEx();
          logEntryEx.ExtendedProperties = CopyProperties(logEntryEx, properties);
        }

        // Заполним недостающую информацию
        logEntryEx.TimeStamp = DateTime.Now;
        logEntryEx.TimeStampInt64 = HighResolutionWatch.UtcTicks;
        if (message is Exception)
        {
          var ex = (Exception)message;

          // Keys from Exception.Data are set by key, so a value from Data replaces one already
          // present under the same key.
          foreach (object propertyName in ex.Data.Keys)
            logEntryEx.ExtendedProperties[propertyName.ToString()] = ex.Data[propertyName];

          // Error and Critical exceptions get the full trace with inner exceptions; lower
          // severities keep only the message text.
          if (severity == TraceEventType.Critical || severity == TraceEventType.Error)
            logEntryEx.RawMessage = FormatedFullExceptionTrace(ex);
          else
          {
            logEntryEx.RawMessage = ex.Message;
            // This appends to Message, not RawMessage, and Message is rebuilt from RawMessage
            // below, so the inner exception text does not reach the written entry.
            if (ex.InnerException != null)
              logEntryEx.Message = logEntryEx.Message + string.Format("{0}InnerException :{1}{2}", Environment.NewLine, Environment.NewLine, ex.InnerException.Message);
          }
        }
        else
          logEntryEx.RawMessage = message.ToString();
  

        // A registered entry keeps its own categories, priority, event id and severity; the
        // arguments passed here apply only to new entries.
        if (!found)
        {
          logEntryEx.Categories = categories;
          logEntryEx.Priority = priority;
          logEntryEx.EventId = eventId;
          logEntryEx.Severity = severity;
          logEntryEx.Title = title;

          // если не заполнен EnterpriceLib Title может содержать тег "Title" (# 2015045-001 )
          object oTitleProp;
          // An empty title is filled from a "Title" extended property when one exists; a null
          // property value gives an empty title.
          if (title == "" && logEntryEx.ExtendedProperties.TryGetValue("Title", out oTitleProp))
          {
            if (oTitleProp != null)
              logEntryEx.Title = oTitleProp.ToString();
            else
              logEntryEx.Title = "";
          }
        }

        logEntryEx.EventUID = eventUID;
        //Если идентификатор `EventUID` не задан, а сообщение не строка -
        //попробуем в качестве идентификатора взять GUID типа сообщеня,
        //Преимущество - это позволит получать GUID для событий типов, унаследованных от `Exception,
        //Полнимает отказоустойчивость.
        if (!logEntryEx.EventUID.HasValue && !(message is string))
          logEntryEx.EventUID = message.GetType().GUID;

        // Выполнение подстановки значений 
        logEntryEx.Message = LoggingHelpers.InterpolateLogMessage(logEntryEx?.RawMessage ?? logEntryEx.Message, logEntryEx);

        // Отправка сообщения в журнал
        Write(logEntryEx);
      }
      catch (Exception ex)
      {
        // Any failure while building or writing goes to the inner error log and is never rethrown
        // to the caller.
        WriteInnerError(ex);
      }
      finally
      {
        if (entryLock != null)
          System.Threading.Monitor.Exit(entryLock);
      }
    }

    /// <summary>
    /// Форматирование и распечатка всех полей исключения, включа и вложенные.
    /// </summary>
    private static string FormatedFullExceptionTrace(Exception ex)
    {
      StringBuilder stringBuilder = new StringBuilder();
      FormatedPartialExceptionTrace(stringBuilder, ex, 0);

      return stringBuilder.ToString();
    }

    /// <summary>
    /// Форматирование ненастраиваемой части сообщения исключения  #2010033-001.
    /// </summary>
    private static void FormatedPartialExceptionTrace(StringBuilder stringBuilder, Exception ex, int innerLevel)
    {
      stringBuilder.Append(ex.GetType().ToString());

      stringBuilder.Append(" > ");
      stringBuilder.AppendLine(ex.Message);
      stringBuilder.AppendLine();

      if (ex.Data.Count > 0)
      {
        stringBuilder.AppendLine("Data:");
        foreach (var key in ex.Data.Keys)
        {
          stringBuilder.Append("\t");
          stringBuilder.Append(key.ToString());

          object value = ex.Data[key];
          if (value != null)
          {
            // Multi-line Data values are split on NewLine and indented one tab deeper, so each
            // line stays under its key.
            var lines = value.ToString().Split(new string[]{Environment.NewLine}, StringSplitOptions.None);
            if (lines.Length == 1)
            {
              stringBuilder.Append(": ");
              stringBuilder.AppendLine(lines[0]);
            }
            else
            {
              stringBuilder.AppendLine(": ");
              foreach (string line in lines)
              {
                stringBuilder.Append("\t\t");
                stringBuilder.AppendLine(line);
              }
            }
          }
          else
            stringBuilder.AppendLine(": {null}");


        }
      }

      stringBuilder.AppendLine();

      if (ex.TargetSite != null)
      {
        stringBuilder.Append("Target Site:");
        stringBuilder.AppendLine(ex.TargetSite.ToString());
        stringBuilder.AppendLine();
      }

      if (ex.StackTrace != null && ex.StackTrace.Length > 0)
      {
        stringBuilder.AppendLine("Stack Trace:");
        stringBuilder.AppendLine(ex.StackTrace);
        stringBuilder.AppendLine();
      }

      if (ex.HelpLink != null && ex.HelpLink.Length > 0)
      {
        stringBuilder.AppendLine("Help Link:");
        stringBuilder.AppendLine(ex.HelpLink);
      }

      stringBuilder.AppendLine();

      // The system error text is added only when the current culture name does not begin with
      // "en", and it is requested in English. A culture name shorter than two characters, such as
      // the invariant culture's empty name, makes Substring throw.
      if (ex is System.Runtime.InteropServices.ExternalException && CultureInfo.CurrentCulture.ToString().Substring(0, 2) != "en")
      {
        string apiErrorText =
          FormatMessage((ex as System.Runtime.InteropServices.ExternalException).ErrorCode, true);

        stringBuilder.AppendLine("API Error Text:");
        stringBuilder.AppendLine(apiErrorText);
      }

      stringBuilder.AppendLine();
      // The depth guard keeps a long or looping inner exception chain from growing the text
      // without limit.
      if (ex.InnerException != null && innerLevel < 5)
      {
        stringBuilder.AppendLine("--------- Inner Exception: ");
        FormatedPartialExceptionTrace(stringBuilder, ex.InnerException, innerLevel + 1);
      }
    }

    #region Преобразование ошибок, часть технологии #2010033-001, с применением API.
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern IntPtr LocalFree(IntPtr hMem);

    [System.Runtime.InteropServices.DllImport("Kernel32.dll", SetLastError = true)]
    private static extern uint FormatMessage(
        uint dwFlags,
        IntPtr lpSource,
        uint dwMessageId,
        uint dwLanguageId,
        ref IntPtr lpBuffer,
        uint nSize,
        IntPtr pArguments
    );

    /// <summary>
    /// Описание кода ошибки.
    /// </summary>
    private static string FormatMessage(int errCode, bool english)
    {
      // Reading the last error first leaves the value after the FormatMessage call belonging to
      // that call alone.
      System.Runtime.InteropServices.Marshal.GetLastWin32Error();
      IntPtr buffer = IntPtr.Zero;

      uint res = FormatMessage(
        uint.Parse("4864"),
        IntPtr.Zero,
        (uint)errCode,
        english ? (uint)0x0409 : 0x0000,
        ref buffer,
        0,
        IntPtr.Zero
        );

      // A zero result means no text was produced, and null is returned; an allocated buffer is
      // freed after being copied into a managed string.
      if (res == 0)
      {
        return null;
      }
      else
      {
        string msg = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(buffer);
        buffer = LocalFree(buffer);
        return msg;
      }
    }
    #endregion

    /// <summary>
    /// Объединение двух словарей. Всегда возвращает существующий словарь.
    /// </summary>
    private static IDictionary<string, object> CopyProperties(LogEntry logEntry, IEnumerable<KeyValuePair<string, object>> properties)
    {
      // The entry's own dictionary is filled in place when it has one, so the caller and the entry
      // share the result.
      var newProperties = logEntry.ExtendedProperties ?? new Dictionary<string, object>();
      if (properties != null)
      {
        // An empty target takes every pair with Add, so a duplicate key inside properties throws
        // here; a non-empty target overwrites instead.
        if (newProperties.Count == 0)
        {
          foreach (var element in properties)
            newProperties.Add(element);
        }
        else
        {
          foreach (var element in properties)
          {
            // существующие поля перезаписываются
            object value;
            if (newProperties.TryGetValue(element.Key, out value))
              newProperties[element.Key] = element.Value;
            // новые поля добавляются
            else
              newProperties.Add(element);
          }
        }
      }
      return newProperties;
    }

    /// <summary>
    /// Запись <paramref name="logEntry"/> .    
    /// </summary>
    /// <remarks>
    /// Запись с предварительной проверкой в `Writer`  
    /// </remarks>
    public static void Write(LogEntry logEntry)
    {
      // Subscribers to LogEvent see the entry first, and CanLogEvent may veto it; a veto ends the
      // write with nothing logged.
      if (!PreviewLogEvent(logEntry))
      {
        return;
      }

      // Every entry gets a unique id under a fixed key, added once so a reused entry keeps its
      // first id.
      if (!logEntry.ExtendedProperties.Keys.Contains("_entryId_909b9d1f-dd82-4879-908a-0adb209247c9"))
      {
        logEntry.ExtendedProperties.Add("_entryId_909b9d1f-dd82-4879-908a-0adb209247c9", Guid.NewGuid().ToString());
      }

      Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry le =
        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry();

      Microsoft.Practices.EnterpriseLibrary.Logging.ContextItems contextItems
        = new Microsoft.Practices.EnterpriseLibrary.Logging.ContextItems();

      // Thread context items are read through a throwaway Enterprise Library entry so the activity
      // id set in context can be found without changing logEntry.
      contextItems.ProcessContextItems(le);

      // The context activity id is used only when the entry has none of its own and the stored
      // value is a string that parses as a Guid.
      if (logEntry.ActivityId == Guid.Empty && le.ExtendedProperties.Keys.Contains("_activityId_792a815a_004c_4570_b232_e3afa33c95f5")) 
      {
        object activityValue = le.ExtendedProperties["_activityId_792a815a_004c_4570_b232_e3afa33c95f5"];
        Guid parsed = Guid.Empty;
        if (activityValue != null && activityValue is string && TryParseAsGuid((string)activityValue, out parsed))
        {
          logEntry.ActivityId = parsed;
        }
      }

      // тест правильности полей
      try
      {
        // This text is built only to test that the fields can be formatted; a failure is sent to
        // the inner log and the entry is still written.
        string text =
          string.Format(
            "{0} [{1}:{2} {3}] <{4}> {5} '{6}'",
            logEntry.TimeStamp,
            logEntry.ProcessId,
            logEntry.Win32ThreadId,
            logEntry.ManagedThreadName,
            string.Join(":", logEntry.CategoriesStrings),
            logEntry.Title,
            logEntry.Message
          );

        foreach (var item in logEntry.ExtendedProperties)
        {
          text = text.Replace("{" + item.Key + "}", item.Value != null ? item.Value.ToString() : null);
        }
      }
      catch (Exception ex)
      {
        WriteInner(TraceEventType.Error, "", ex);
      }


      Writer.Write(logEntry);
    }

    /// <summary>
    /// Turns a parse failure into false with Guid.Empty.
    /// </summary>
    private static bool TryParseAsGuid(string guidString, out Guid activityId)
    {
      try
      {
        activityId = new Guid(guidString);
        return true;
      }
      catch
      {
        activityId = Guid.Empty;
        return false;
      }
    }

    /// <summary>
    /// Returns false only when the filter answers false. A failing handler or filter is logged
    /// inside and the entry is still written.
    /// </summary>
    private static bool PreviewLogEvent(LogEntry logEntry)
    {
      try
      {
        var handler = LogEvent;
        if (handler != null)
        {
          handler(logEntry);
        }
      }
      catch (Exception ex)
      {
        WriteInner(TraceEventType.Error, "", ex);
      }

      try
      {
        var eventFilter = CanLogEvent;
        if (eventFilter != null && !eventFilter(logEntry))
        {
          return false;
        }
      }
      catch (Exception ex)
      {
        WriteInner(TraceEventType.Error, "", ex);
      }

      return true;
    }

    /// <summary>
    /// Вызов события с аргументом`LogEntry` .
    /// </summary>
    private static void PreviewInnerLogEvent(LogEntry logEntry)
    {
    
      // Failures in InnerLogEvent handlers are swallowed, since reporting them would re-enter the
      // inner error path.
      try
      {
        Action<LogEntry> handler = Log.InnerLogEvent;
        if (handler != null)
        {
          handler(logEntry);
        }
      }
      catch
      {
        
      }
    }

    /// <summary>
    /// Событие фильтрации журнала.
    /// </summary>
    public static event Func<LogEntry, bool> CanLogEvent;

    #endregion

    #region WriteXXX Методы, уровень приоритета сообщения Standart (Write XXX)
    /// <summary>
    /// Запись сообщения в журнал по умолчанию.
    /// </summary>
    /// <remarks>
    /// Используется уровень серьезности событий в журнале по умолчанию.
    /// </remarks>
    public static void WriteCritical(object message)
    {
      // These pass DefaultEventId then DefaultPriority, matching the eventId, priority order of
      // the full overload.
      Write(message, null, defaultCategoriesList, TraceEventType.Critical, DefaultTitle, DefaultEventId, DefaultPriority, null);
      
    }

    /// <summary>
    /// Запись сообщения об ошибке в журнал по умолчанию.
    /// </summary>
    public static void WriteError(object message)
    {
      Write(message, null, defaultCategoriesList, TraceEventType.Error, DefaultTitle, DefaultEventId, DefaultPriority, null);
    }

    /// <summary>
    /// Запись сообщения об ошибке в журнал по умолчанию.
    /// </summary>
    public static void WriteWarning(object message)
    {
      Write(message, null, defaultCategoriesList, TraceEventType.Warning, DefaultTitle, DefaultEventId, DefaultPriority, null);
    }

    /// <summary>
    /// Запись информационного сообщения в журнал по умолчанию.
    /// </summary>
    public static void WriteInformation(object message)
    {
      Write(message, null, defaultCategoriesList, TraceEventType.Information, DefaultTitle, DefaultEventId, DefaultPriority, null);
    }

    /// <summary>
    /// Запись информационного сообщения в журнал по умолчанию.
    /// </summary>
    public static void WriteVerbose(object message)
    {
      Write(message, null, defaultCategoriesList, TraceEventType.Verbose, DefaultTitle, DefaultEventId, DefaultPriority, null);
    }

    /// <summary>
    /// Запись информационного сообщения в журнал по умолчанию.
    /// </summary>
    public static void WriteTransfer(object message)
    {
      Write(message, null, defaultCategoriesList, TraceEventType.Transfer, DefaultTitle, DefaultEventId, DefaultPriority, null);
    }

    /// <summary>
    /// Запись информационного сообщения для отладки в журнал.
    /// </summary>
    public static void WriteDebug(object message)
    {
      // Unlike the overloads with a Guid, this one writes to "General", not "Debug".
      Write(message, null, defaultCategoriesList, TraceEventType.Verbose, DefaultTitle, DefaultEventId, DefaultPriority, null);
    }

    /// <summary>
    /// Запись информационного сообщения в журнал по умолчанию.
    /// </summary>
    public static void WriteCritical(object message, Guid? EventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(message, EventUID, defaultCategoriesList, TraceEventType.Critical, DefaultTitle, DefaultEventId, DefaultPriority, properties);

    }

    /// <summary>
    /// Запись сообщения об ошибке в журнал по умолчанию.
    /// </summary>
    public static void WriteError(object message, Guid? EventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(message, EventUID, defaultCategoriesList, TraceEventType.Error, DefaultTitle, DefaultEventId, DefaultPriority, properties);
    }

    /// <summary>
    /// Запись сообщения об ошибке в журнал по умолчанию.
    /// </summary>
    public static void WriteWarning(object message, Guid? EventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(message, EventUID, defaultCategoriesList, TraceEventType.Warning, DefaultTitle, DefaultEventId, DefaultPriority, properties);
    }

    /// <summary>
    /// Запись информационного сообщения в журнал по умолчанию.
    /// </summary>
    public static void WriteInformation(object message, Guid? EventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(message, EventUID, defaultCategoriesList, TraceEventType.Information, DefaultTitle, DefaultEventId, DefaultPriority, properties);
    }

    /// <summary>
    /// Запись информационного сообщения в журнал по умолчанию.
    /// </summary>
    public static void WriteVerbose(object message, Guid? EventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(message, EventUID, defaultCategoriesList, TraceEventType.Verbose, DefaultTitle, DefaultEventId, DefaultPriority, properties);
    }

    /// <summary>
    /// Запись информационного сообщения в журнал по умолчанию.
    /// </summary>
    public static void WriteTransfer(object message, Guid? EventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(message, EventUID, defaultCategoriesList, TraceEventType.Transfer, DefaultTitle, DefaultEventId, DefaultPriority, properties);
    }

    /// <summary>
    /// Запись информационного сообщения для отладки в журнал.
    /// </summary>
    public static void WriteDebug(object message, Guid? EventUID, params KeyValuePair<string, object>[] properties)
    {
      Write(message, EventUID, debugCategoriesList, TraceEventType.Verbose, DefaultTitle, DefaultEventId, DefaultPriority, properties);
    }

    /// <summary>
    /// Запись информационного сообщения для отладки в журнал.
    /// </summary>
    public static void WriteDebug(object message, Guid? EventUID, TraceEventType traceEventType, params KeyValuePair<string, object>[] properties)
    {
      Write(message, EventUID, debugCategoriesList, traceEventType, DefaultTitle, DefaultEventId, DefaultPriority, properties);
    }

    #endregion

    #region Writer, получение WriterFilter
    /// <summary>
    /// Получить фильтр записи лога
    /// </summary>
    public static T GetFilter<T>() where T : class, ILogFilter
    {
      return Writer.GetFilter<T>();
    }

    /// <summary>
    /// Получить фильтр записи лога
    /// </summary>
    public static T GetFilter<T>(string name) where T : class, ILogFilter
    {
      return Writer.GetFilter<T>(name);
    }

    /// <summary>
    /// Получить фильтр записи лога
    /// </summary>
    public static ILogFilter GetFilter(string name)
    {
      return Writer.GetFilter(name);
    }

    /// <summary>
    /// Включен ли журнал.
    /// </summary>
    public static bool IsLoggingEnabled()
    {
      return Writer.IsLoggingEnabled();
    }

    /// <summary>
    /// Определяет, должен ли вестись журнал для данного уровня приоритета.
    /// </summary>
    public static bool ShouldLog(LogEntry log)
    {
      return Writer.ShouldLog(log);
    }

    /// <summary>
    /// Сбросить объект записи журнала.
    /// Следующая запись создаст новый журнал с теми же настройками.
    /// </summary>
    public static void Reset(bool createWriter)
    {
      // The swap, dispose and rebuild run under the lock so that a reader in Writer never gets a
      // disposed writer half-way through.
      lock (sync)
      {
        var oldWriter = _writer;

        // Сброс ссылки
        _writer = null;

        // Очистка созданного объекта журнала
        if (oldWriter != null)
          oldWriter.Dispose();

        // Если указано, пересоздание `_writer` 
        if (createWriter)
        {
          // Reading Writer rebuilds the writer at once from the current settings; the local only
          // receives it.
          oldWriter = Writer;
        }
      }
    }

    public static void Reset()
    {
      Reset(false);
    }

    internal static void ResetInnerWriter()
    {

      lock (sync)
      {
        var oldWriter = _innerErrorWriter;

        // Сброс ссылки
        _innerErrorWriter = null;

        // Очистка созданного объекта журнала
        if (oldWriter != null)
          oldWriter.Dispose();
      }
    }

    /// <summary>
    /// Получить объект записи журнала.
    /// </summary>
    public static LogWriter Writer
    {
      get
      {
        // Double-checked creation: the volatile field makes the value seen outside the lock fully
        // built.
        if (_writer == null)
        {
          lock (sync)
          {
            if (_writer == null)
            {
              try
              {
                // [Settings] config section находится в `App.config` , таким образом
                // LoggingSettings проинициализируется:
                // 1. Категорией `General`
                // 2. Сборщиком `flat file trace listener` (Имя - `General Flat File Trace Listener`);
                foreach (string s in Environment.GetCommandLineArgs())
                {
                  // Any argument that starts with /detail or -detail, in any letter case, turns on
                  // the detailed format before the file listener is set up.
                  if (s.Length > 1)
                  {
                    if (s.StartsWith("/detail", true, CultureInfo.InvariantCulture) || s.StartsWith("-detail", true, CultureInfo.InvariantCulture))
                    {
                      _detailFormat = true;
                      break;
                    }
                  }
                }

                LoggingSettings settings = null;
                var cfg = ConfigurationSourceFactory.Create();

                if (cfg != null)
                  settings = LoggingSettings.GetLoggingSettings(cfg);

                // The loaded settings are copied through XML, so the listeners added from the
                // command line never change the shared configuration object. With no
                // configuration, a new settings object with "General" as default category is used.
                settings = NewLoggingSettings(settings);

                DictionaryConfigurationSource dictionaryConfigurationSource = new DictionaryConfigurationSource();
                dictionaryConfigurationSource.Add("loggingConfiguration", settings);

                // Добавление сборщиков встроенного журнала в зависимости
                // от ключей командной строки
                CreateCommandLineTraceListeners(settings);


                // If creation fails with a configuration error, _writer stays null and the next
                // access tries again.
                _writer = new LogWriterFactory(dictionaryConfigurationSource).Create();
              }
              catch (ConfigurationErrorsException ex)
              {
                // `Enterprise Library Logging' не может сообщить о неверном конфигурационном файле. 
                // Запишем его в специальный журнал и бросим исключение.
                try
                {
                  // The configuration error goes to the Application event log under this source,
                  // created on first use, and then is rethrown to the caller. Failing to write the
                  // event log is ignored so the original error is the one thrown.
                  string sources = "Enterprise Library Logging";
                  if (!EventLog.SourceExists(sources))
                  {
                    EventLog.CreateEventSource(sources, "Application");
                  }

                  EventLog.WriteEntry(sources, ex.ToString(), EventLogEntryType.Error);
                }
                catch (Exception exEventLog)
                {
                  
                }

                throw;
              }
            }
          }
        }
        return _writer;
      }
    }

    public static LogWriter InnerErrorWriter
    {
      get
      {

        // The inner writer is built on its own so that errors of the main writer can still be
        // logged; its creation follows the same double-checked pattern as Writer.
        if (_innerErrorWriter == null)
        {
          lock (sync)
          {
            if (_innerErrorWriter == null)
            {
              try
              {
                LoggingSettings settings = NewLoggingSettings(null);

                DictionaryConfigurationSource dictionaryConfigurationSource = new DictionaryConfigurationSource();
                dictionaryConfigurationSource.Add("loggingConfiguration", settings);
                
                LoggingSettings loggingSettings = null;
                var cfg = ConfigurationSourceFactory.Create();

                if (cfg != null)
                {
                  var _loggingSettings = LoggingSettings.GetLoggingSettings(cfg);
                  loggingSettings = _loggingSettings;

                  // Only listeners in the configured errors source are copied in, each added to
                  // both the errors source and "General" with the configured level. Without any,
                  // the inner writer has no configured listeners.
                  if (_loggingSettings != null && loggingSettings.SpecialTraceSources.ErrorsTraceSource.TraceListeners.Count > 0)
                  {
                    loggingSettings = NewLoggingSettings(loggingSettings);

                    foreach (TraceListenerReferenceData traceListenerReferenceData in loggingSettings.SpecialTraceSources.ErrorsTraceSource.TraceListeners)
                    {
                      settings.SpecialTraceSources.ErrorsTraceSource.TraceListeners.Add(traceListenerReferenceData);
                      var traceListenerData = loggingSettings.TraceListeners.Get(traceListenerReferenceData.Name);
                      AddTraceListenerForGeneralCategory(settings, traceListenerData, loggingSettings.SpecialTraceSources.ErrorsTraceSource.DefaultLevel);

                      try
                      {
                        // The listener's formatter is read by name through reflection and copied
                        // if found; a listener without a Formatter property is skipped quietly.
                        string fromat = TypeUtility<TraceListenerData>.GetPropertyValue<string>(traceListenerData, "Formatter");
                        FormatterData fd = loggingSettings.Formatters.Get(fromat);
                        if (fd != null)
                          settings.Formatters.Add(fd);
                      }
                      catch { }
                    }
                  }
                }

                

                _innerErrorWriter = new LogWriterFactory(dictionaryConfigurationSource).Create();
              }
              catch (ConfigurationErrorsException ex)
              {
                throw;
              }
            }
          }
        }
        return _innerErrorWriter;
      }
    }

#endregion

    #region WriteInner - специальная journal запись ендивидуального журнала по умолчанию
    /// <summary>
    /// Записать в журнал, связанный с ошибками.
    /// </summary>
    public static void WriteInner(TraceEventType severity, string title, object message)
    {
      try
      {
        // Inner entries are built directly and passed to InnerErrorWriter, never through Write, so
        // an error inside the main path cannot loop back into it.
        LogEntry logEntry = new LogEntry();
        logEntry.Categories.Add("General");
        logEntry.Priority = 100;
        logEntry.EventId = -1;
        logEntry.Severity = severity;
        logEntry.Title = title;
        logEntry.Message = message.ToString();

        // Автоматическое добавление стека вызовов Log.Write() для критических ошибок и ошибок
        if (severity == TraceEventType.Error || severity == TraceEventType.Critical)
        {
          
          // Error and Critical inner entries carry the call stack at the point of logging.
          logEntry.ExtendedProperties.Add("LogMethodCallStack", Environment.StackTrace);
        }


        PreviewInnerLogEvent(logEntry);
        InnerErrorWriter.Write(logEntry);
      }
      catch (Exception ex)
      {
        // If the inner writer fails too, the failure goes to the Application event log under
        // "Enterprise Library Logging". That source is created only in the Writer getter; when it
        // has never been set up, the event log failure is ignored.
        try
        {
          EventLog.WriteEntry("Enterprise Library Logging", ex.ToString(), EventLogEntryType.Error);
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Запись ошибки в специально созданный журнал, который гарантированно работает. В случае проблем
    /// с записью в журнал, будет записано сообщение в журнал приложения (application events).
    /// </summary>
    /// 
    public static void WriteInnerError(string title, object message)
    {
      WriteInner(TraceEventType.Critical, title, message);
    }

    public static void WriteInnerError(object message)
    {
      WriteInner(TraceEventType.Critical, "Logger Inner Error", message);
    }

    public static void WriteInnerVerbose(object message) 
    {
      WriteInner(TraceEventType.Verbose, "Logger Inner Error", message);
    }

    public static void WriteInnerVerbose(string title, object message)
    {
      WriteInner(TraceEventType.Verbose, title, message);
    }
    #endregion

    #region Средства, относящиеся к командной строке

    /// <summary>
    /// Перезапуск журнала с новыми настройками, таким образом,
    /// что все будет записывать с форматером, который 
    /// форматирует полное описание события.
    /// </summary>
    /// <remarks>
    /// Используется временный, а не постоянный ключ командной строки.
    /// </remarks>
    public static bool DetailFormat
    {
      get { return _detailFormat; }
      set
      {
        // A changed value disposes the main writer so the next access rebuilds it with the new
        // formatter choice. This runs outside the sync lock.
        if (_detailFormat != value)
        {
          if (_writer != null)
          {
            // Дня перезагрузки записывающего устройства
            // очищается старый объект так, чтобы при
            // следующем обращении создался новый
            _writer.Dispose();
            _writer = null;
          }
          _detailFormat = value;
        }
      }
    }

    /// <summary>
    /// Создать новую переменную настроек журнала, основанную на существующей.
    /// </summary>
    private static LoggingSettings NewLoggingSettings(LoggingSettings loggingSettings)
    {
      // Копирование загруженной конфигурации журнала
      // методом, рекомендованным MS
      if (loggingSettings == null)
        return new LoggingSettings("Logging Application Block", true, "General");
      // The copy keeps the section name and default category and takes the rest by writing and
      // reading the settings as XML.
      LoggingSettings trg = new LoggingSettings(loggingSettings.SectionInformation.SectionName, true, loggingSettings.DefaultCategory);
      string data;

      using (StringWriter sWriter = new StringWriter())
      {
        using (XmlWriter xWriter = XmlWriter.Create(sWriter))
        {
          loggingSettings.WriteXml(xWriter);
        }
        data = sWriter.ToString();
      }

      using (StringReader sReader = new StringReader(data))
      {
        using (XmlReader xReader = XmlReader.Create(sReader))
        {
          trg.ReadXml(xReader);
        }
      }


      return trg;
    }

    /// <summary>
    /// Добавить сборщики журнала в зависимости от параметров командной строки
    /// </summary>
    private static void CreateCommandLineTraceListeners(LoggingSettings loggingSettings)
    {
      // Найти все значения с префиксом `/l` или `-l` , сохранить в
      // списке `listenerData`
      String[] cmdLineArgs = Environment.GetCommandLineArgs();

      List<string> listenerData = new List<string>();

      string prefex = "";
      // Every /l or -l argument, in any letter case, is gathered. prefex holds the prefix of the
      // last one only, and that value is used when reading all of them.
      foreach (string s in cmdLineArgs)
      {
        if (s.Length > 1)
        {
          if (   s.StartsWith("/l", true, CultureInfo.InvariantCulture) 
              || s.StartsWith("-l", true, CultureInfo.InvariantCulture)
             )
          {
            prefex = s.Substring(0, 2);
            listenerData.Add(s.Substring(2, s.Length - 2));
          }
        }
      }

      // Если нет ни одного параметра , завершение
      if (listenerData.Count > 0)
      {
        foreach (string item in listenerData)
        {
          try
          {
            string value = item.ToLower();

            // Если `/l`, добавить в категорию `General` журнал плоских файлов
            // с именем исполняемого файла.
            if (value.Length == 0)
            {
              AddFileTraceListener(loggingSettings, true, "", _detailFormat, SourceLevels.All);
            }

            // Если `/l[Path\]LogName.ext`, добавить журнал плоских файлов с указанным путём.
            else if (!value.StartsWith(":") && prefex != "-l")
            {
              AddFileTraceListener(loggingSettings, true, item, _detailFormat, SourceLevels.All);
            }

            // Если ":file:{[SourceLevels: ]}[Path\]LogName.ext]"
            // Если `/l:file:` добавить в категорию `General` журнал плоских файлов:
            // [LogName] нет и EXECUTABLE.log .
            // Если `/l:file:` добавить в категорию `General` журнал плоских файлов:
            // [LogName] это набор букв после '/l:file:', [Path] набор буров после '\' 
            // до последнего '\' .
            else if (value.StartsWith(":file:"))
            {
              // Offsets 6, 5, 3, 10 and 6 are the lengths of ":file:", ":dir:", ":db",
              // ":collector" and ":event"; the text after them is passed on with its case kept.
              AddFileTraceListener(loggingSettings, true, item.Substring(6, item.Length-6), _detailFormat, SourceLevels.All);
            }

            // Если ":dir:{[SourceLevels: ]}Path\\"
            // Если `/l:dir:` добавление сборщика журнала плоских файлов
            // имя которого имя программы, а директоря определяется после `:dir:`
            else if (value.StartsWith(":dir:"))
            {
              AddFileTraceListener(loggingSettings, false, item.Substring(5, item.Length-5), _detailFormat, SourceLevels.All);
            }

            // Если ":db{[SourceLevels: ]}{DatabaseName}"
            // Если `/l:db:` добавление сборщика журнала Microsoft SQL Server
            else if (value.StartsWith(":db"))
            {
              AddDatabaseTraceListener(loggingSettings, item.Substring(3, item.Length - 3), SourceLevels.All);
            }

            // Если ":collector{[SourceLevels: ]}{CollectorName}"
            // Если `/l:collector:` добавление сборщика журнала Logger collector
            // Пример: /l:collector
            else if (value.StartsWith(":collector"))
            {
               AddCollectorTraceListener(loggingSettings, item.Substring(10, item.Length - 10), SourceLevels.All);
            }

            // Если ":event{[SourceLevels: ]}{SourceName}
            // Если `/l:event:` добавление сборщика журнала событий NT. Для имени источника будет использовано имя
            // исполнимого файла, если за `:event` ничего не следует.
            else if (value.StartsWith(":event"))
            {
              AddEventTraceListener(loggingSettings, item.Substring(6, item.Length - 6), SourceLevels.All);
            }

            // Если ":xxx"
            // Поддержка ранних версий - добавление сборщика журнала плоских файлов,
            // аналогично`/l[Path\]{LogName}`, старый формат сборщика журнала.
            else if (value.StartsWith(":"))
            {
              // Any other ':' form becomes a file listener with the whole text, colon included,
              // taken as the path.
              AddFileTraceListener(loggingSettings, true, item, _detailFormat, SourceLevels.All);
            }

            // Закрывающий элемент.
            else
            {              
              WriteInnerError(string.Format("Wrong command line options: '{0}'", prefex + item));
            }
          }
          catch (InvalidCmdLineException ex)
          {
            WriteInnerError(string.Format("Wrong logging command line '{0}' for {1}", prefex + item, ex.Message));
          }
          catch (Exception ex)
          {
            WriteInnerError(ex.Message);
          }
        }
      }

    }

    /// <summary>
    /// Добавить сборщик журнала событий NT.
    /// </summary>
    private static void AddEventTraceListener(LoggingSettings loggingSettings, string source, SourceLevels sourceLevels)
    {   
      //  Не добавляем, если есть аналогичный
      if (HasTraceListener<FormattedEventLogTraceListener>(loggingSettings))
        return;

      // Если имя источника пустое, попытаться вычислить его по имени исполнимого файла.
      if (source.Length == 0)
      {
        // With no source name given, the entry assembly's file name, extension included, becomes
        // the event source.
        FileInfo fileInfoEntryAssembly = new FileInfo(Assembly.GetEntryAssembly().Location); 
        source = fileInfoEntryAssembly.Name;
      }

      // FormattedEventLogTraceListener & FormattedEventLogTraceListenerData -> Name & type
      FormattedEventLogTraceListenerData etld =
        new FormattedEventLogTraceListenerData();

      etld.Name = DefaultEventTraceListenerName;
      etld.Type = typeof(FormattedEventLogTraceListener);
      etld.Formatter = "";      //  Предполагается использование внутреннего форматер
      etld.Log = "Application";
      etld.MachineName = null;
      etld.Source = source;

      AddTraceListenerForGeneralCategory(loggingSettings, etld, sourceLevels);
    }


    /// <summary>
    /// Проверка, есть ли данный тип сборщика
    /// </summary>
    private static bool HasTraceListener(LoggingSettings loggingSettings, Type type)
    {
      // Only TraceListener subclasses may be checked.
      if (!(type.IsSubclassOf(typeof(System.Diagnostics.TraceListener)))) 
      {
        throw new ArgumentException("Only subclasses of TraceListener class allowed.");
      }

      foreach (TraceListenerData data in loggingSettings.TraceListeners)
      {
        // The second test looks at the runtime type of the Type object, not at the listener type,
        // so in effect only exact type matches are found; a null data.Type throws here.
        if ((data.Type != null && data.Type == type) || data.Type.GetType().IsSubclassOf(type))
          return true;
      }

      return false;
    }    

    private static bool HasTraceListener<T>(LoggingSettings loggingSettings)
    {
      Type t = typeof(T);
      return HasTraceListener(loggingSettings, t);
    }

    /// <summary>
    /// Добавить сборщик журнала коллекторов
    /// </summary>
    private static void AddCollectorTraceListener(LoggingSettings loggingSettings, String data, System.Diagnostics.SourceLevels sourceLevel)
    {
      // Не добавляем, если есть аналогичный
      if (HasTraceListener<LogCollectorTraceListener>(loggingSettings))
        return;

      // Если тип командной строки (`CollectorName`?)  не пустая строка(`/l/`?), то ошибка.
      if (data.Length > 0)
      {
        throw new Log.InvalidCmdLineException("CollectorTraceListener");
      }

      // Он всегда использует универсальный форматор.
      CustomTraceListenerData logCollector = new CustomTraceListenerData();

      logCollector.Type = typeof(LogCollectorTraceListener);
      logCollector.Name = DefaultCollectorTraceListenerName;
      logCollector.Formatter = "";

      // NB! У сборщика нет `Filter` свойств, оно управляется `sourceLevel`
      AddTraceListenerForGeneralCategory(loggingSettings, logCollector, sourceLevel);
    }

    /// <summary>
    /// Добавить сборщик журнала базы данных (MS SQL Server log database collector)
    /// </summary>
    private static void AddDatabaseTraceListener(LoggingSettings loggingSettings, String data, System.Diagnostics.SourceLevels sourceLevel)
    {
      // Если `data` не пустая строка и не начинается с ':', ошибка.
      if (data.Length > 0 && !data.StartsWith(":"))
      {
        throw new Log.InvalidCmdLineException("DatabaseTraceListener");
      }
      // Name of database log collector
      string dbName = data.Length>1?data.Substring(1):"";


      // Загрузка сборки и типа сборщика базы данных по имени (DatabaseTraceListener).
      // Если сборка не найдена, логирование в базу данных отключается.

      Type type =null;
      try
      {
        // The database listener is loaded by name at run time; if the assembly or type is missing,
        // database logging is skipped and reported.
        type = Assembly.Load("Welsario.EntLib.Logging.Database").GetType("Welsario.EntLib.Logging.Database.DatabaseTraceListener", true, true);
      }
      catch(Exception ex)
      {
        WriteInnerError(string.Format("Database logging disabled. {0}", ex.Message));
        return;
      }

      // Не добавляем, если есть аналогичный
      if (HasTraceListener(loggingSettings, type))
        return;

      // Собственно создание
      CustomTraceListenerData customTraceListenerData = new CustomTraceListenerData();
      customTraceListenerData.Type = type;
      customTraceListenerData.Name = DefaultDatabaseTraceListenerName;
      customTraceListenerData.Formatter = "";
      customTraceListenerData.InitData = dbName;

      AddTraceListenerForGeneralCategory(loggingSettings, customTraceListenerData, sourceLevel);
    }

    /// <summary>
    /// Добавить сборщик журнала плоских файлов
    /// </summary>
    private static void AddFileTraceListener(LoggingSettings loggingSettings, bool fFilePath, string path, bool detail, SourceLevels sourceLevel)
    {
      // Не добавляем, если есть аналогичный
      if (HasTraceListener<FlatFileTraceListener>(loggingSettings))
        return;

      // Если путь пустой, создать имя файла журнала на основе
      // имени исполняемого файла '.log' и поместить его
      // в текущий каталог.
      try
      {
        // An empty path gives "<program name>.log" with no directory, so it is resolved against
        // the current directory.
        if (path == "")
        {
          Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
          path = string.Format("{0}.log", Path.GetFileNameWithoutExtension(asm.Location));
        }

          // Указанный в строке полный путь с имененм  журнала.
          // Тем не менее, относительный путь  (без~:~.\~/)
          // считается относящимся к каталогу программы,
          // таким образом, мы проверяем указан ли каталог
          // и добавляем его при необходимости.
        else if (fFilePath)
        {
          // For file paths, a relative path is joined to the entry assembly's directory, then made
          // absolute.
          if (!Path.IsPathRooted(path))
          {
            path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                                    path);
          }

          // Transform relative file name to full file name.
          path = new FileInfo(path).FullName;
        }

          // [Path]\ Задаёт каталог,  LogName это имя исполняемого выражения.log .
        else
        {

          // Если имя файла журнала начивается на :dir: многофункциональный. 
          // Чтобы сделать его вполне определенным кроме как включить полный путь ( \\Server\\Directory\ ) 
          // или бросить исключение, нам нужно добавить путь к текущей директории (.\).
          if (!Path.IsPathRooted(path))
          {
            path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                                    path);
          }
          // Конвертирование относительного имени файла в абсолютное
          // и проверка существует ли каталог для журнала 
          // (генерация исключений) 
          DirectoryInfo diPath = new DirectoryInfo(path);

          // Добавление '\' для завершения полного имени.
          path = diPath.FullName + Path.DirectorySeparatorChar;

          FileInfo fiAssembly = new FileInfo(Assembly.GetEntryAssembly().Location);
          path += string.Format("{0}.log", Path.GetFileNameWithoutExtension(fiAssembly.Name));
        }
      }
      catch (Exception ex)
      {
        // Any path failure is turned into InvalidCmdLineException, and the caller logs it with the
        // offending switch.
        throw new Log.InvalidCmdLineException("FlatFileTraceListener");
      }

      // Конфигурирование параметров `FlatFileTraceListener`
      FlatFileTraceListenerData ftld = new FlatFileTraceListenerData();
      ftld.Name = DefaultFileTraceListenerName;
      ftld.FileName = path;
      ftld.Type = typeof(FlatFileTraceListener);
      // Header and footer are set to empty so that no default header or footer text is written.
      ftld.Header = ""; // По умолчанию, текст заголовка журнала не используется 
      // , однако, это несколько неожиданный результат: сборщик плоских
      // файлов, встроенный в enterprise library в какой-то момент
      // вставил текст header-файла , используемого по умолчанию,
      // который только выбрасывает исключение и  ничего не пишет в журнал ....
      ftld.Footer = ""; // По умолчанию текст подчачи не используется ...
      // Without the detailed format, a short one-line formatter is used; it is added only when
      // missing, so a second file switch does not add a duplicate name.
      if (!detail)
      {
        // Нам нужно настроить формат для для журнала , но 
        // форматер может иметь  заранее определенное имя.
        if (loggingSettings.Formatters.Get(DefaultTextFormatterName) == null)
        {
          // NB. Это subnet логгер, название формата не имеет значения. Мы будем использовать
          // `DefaultTextFormatterName` имя: `Welsario Default Text Formater`;
          // Important! Мы создаем формат только в случае, если наш не определен, для того, чтобы
          //  избежать дубликатов в случае переопределения имени файла журнала на эту же опцию командной строки.
          var formatter = new TextFormatterData(DefaultTextFormatterName, "{timestamp} [{processId}:{win32ThreadId} {threadName}] <{category}> {title} '{message}'");
          loggingSettings.Formatters.Add(formatter);
        }

        // Задаём это имя в конфигурации.
        ftld.Formatter = DefaultTextFormatterName;
      }
      else
      {
        // Если формат полный (детальный), используем форматер по умологнию, который подчиняется EntLib форматеру
        ftld.Formatter = "";
      }

      // Finally Add listener to General category
      AddTraceListenerForGeneralCategory(loggingSettings, ftld, sourceLevel);

    }

    /// <summary>
    /// Добавить сборщик журнала в категорию 'General' и различные категории событий.
    /// </summary>
    private static void AddTraceListenerForGeneralCategory(LoggingSettings loggingSettings, TraceListenerData traceListenerData, SourceLevels sourceLevel)
    {
      // Тип сборщика журнала обязательно должен быть определён.
      if (traceListenerData.Type == null)
        throw new ArgumentException("Undefined listener type in TraceListenerData.");


      // NB существующая `General` категория почемуто не содержит
      //   TraceSource = `General` , даже если при этом имеется соответсвующий Typed Collection элемент: ???
      //   `Category` collection : TraceListenerReferenceCollection . Содержит ссылки & listeners?
      // это работает:
      loggingSettings.TraceListeners.Add(traceListenerData);
      TraceSourceData general = loggingSettings.TraceSources.Get("General");
      // A missing "General" source is created with the given level and also made the all-events
      // source.
      if (general == null)
      {
        general = new TraceSourceData("General", sourceLevel);
        loggingSettings.TraceSources.Add(general);
        SpecialTraceSourcesData specialTraceSourcesData = new SpecialTraceSourcesData(general, null, null);
        loggingSettings.SpecialTraceSources.AllEventsTraceSource = general;
      }
      //   Добавление ссылки на сборщик
      general.TraceListeners.Add(new TraceListenerReferenceData(traceListenerData.Name));
    }

    /// <summary>
    /// Добавить сборщик журнала по умолчанию.
    /// </summary>
    private static void AddTraceListenerForAllEvents(
        LoggingSettings loggingSettings,
        TraceListenerData traceListenerData,
        SourceLevels sourceLevel)
    {
      // Тип сборщика журнала обязательно должен быть определён.
      if (traceListenerData.Type == null)
        throw new ArgumentException("Undefined listener type in TraceListenerData.");


      // NB существующая `General` категория почемуто не содержит
      //   TraceSource = `General` , даже если при этом имеется соответсвующий Typed Collection элемент: ???
      //   `Category` collection : TraceListenerReferenceCollection . Содержит ссылки & listeners?
      // это работает:
      loggingSettings.TraceListeners.Add(traceListenerData);
      // Like the method above, but attaches to the all-events source rather than the "General"
      // category.
      TraceSourceData generalTrace = loggingSettings.SpecialTraceSources.AllEventsTraceSource;
      if (generalTrace == null)
      {
        generalTrace = new TraceSourceData("General", sourceLevel);
        loggingSettings.TraceSources.Add(generalTrace);
        SpecialTraceSourcesData specialTraceSourcesData = new SpecialTraceSourcesData(generalTrace, null, null);
        loggingSettings.SpecialTraceSources.AllEventsTraceSource = generalTrace;
      }
      //   Добавление ссылки на сборщик
      generalTrace.TraceListeners.Add(new TraceListenerReferenceData(traceListenerData.Name));
    }

    /// <summary>
    /// Исключение , выбрасываемое в случае указания неправильного элемента командной строки
    /// (например, '\LogName.ext' или '.xxx' )
    /// </summary>
    public class InvalidCmdLineException : System.Exception
    {
      public InvalidCmdLineException(string message)
        : base(message)
      { }
    }
    #endregion

    #region Генома контекст - HoldedGenomeContexts

    /// <summary>
    /// Collects contexts from every listener in every trace source that implements
    /// IGenomeContextHolder; a listener shared by several sources is counted once per source.
    /// </summary>
    private static List<object> GetHoldedGenomeContexts(LogWriter writer)
    {
      List<object> contexts = new List<object>();
      foreach (KeyValuePair<string, LogSource> pair in writer.TraceSources)
      {
        foreach (System.Diagnostics.TraceListener item in pair.Value.Listeners)
        {
          if (item is IGenomeContextHolder)
          {
            contexts.AddRange(((IGenomeContextHolder)item).Contexts);
          }
        }
      }

      return contexts;
    }

    /// <summary>
    /// Возвращает список всех генома контекстов журнала.
    /// </summary>
    public static ReadOnlyCollection<object> HoldedGenomeContexts
    {
      get
      {
        var all = new List<object>();
        
        // Only writers already created are read; this property never creates one.
        if (_writer != null)
          all.AddRange(GetHoldedGenomeContexts(_writer));

        if (_innerErrorWriter != null)
          all.AddRange(GetHoldedGenomeContexts(_innerErrorWriter));

        return all.AsReadOnly();
      }
    }
    #endregion

    #region Информация о системе
    public static void WriteEnvironmentInfo()
    {
      WriteInformation("WriteEnvironmentInfo (not implemented yet.)");
    }
    #endregion
  }
}
