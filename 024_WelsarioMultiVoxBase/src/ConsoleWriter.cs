/*
 * Gathers console output and log messages in one place. The static constructor installs the single
 * instance as Console.Out, and Console.WriteLine calls are forwarded to the log as verbose
 * entries. Every log event is appended to a shared text buffer and raised again as LineOutput for
 * listeners.
 */
using System;
using System.Drawing.Text;
using System.IO;
using System.Text;
using Welsario.EntLib.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Welsario.MultiVox.Base
{
	public class ConsoleWriter : TextWriter
	{
		private readonly StringBuilder consoleOut = new StringBuilder();

		private static readonly ConsoleWriter instance;
		public static ConsoleWriter Instance
		{
			get { return instance; }
		}
		static ConsoleWriter()
		{
			// Runs once, on the first use of the type, so calling Init is enough to redirect
			// Console output before anything is written.
			Console.SetOut(instance = new ConsoleWriter());
		}

		private ConsoleWriter()
		{
			Log.LogEvent += Log_LogEvent;
		}

		public StringBuilder ConsoleOut
		{
			get { return consoleOut; }
		}

		public static void Init()
		{
			Console.WriteLine("Console initialized");
		}
		void Log_LogEvent(LogEntry obj)
		{
			// Buffer appends are serialized on the builder itself, and LineOutput is raised after
			// the lock is released.
			lock (consoleOut)
			{
				base.WriteLine(obj.Message);
				consoleOut.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}",
					obj.TimeStamp.ToShortDateString(),
					obj.TimeStamp.ToShortTimeString(),
					obj.Severity,
					obj.Message
					));
			}
			if (LineOutput != null)
			{
				LineOutput(this, new LineEventArgs { Line = obj.Message });
			}
		}

		public override void WriteLine(string value)
		{
			base.WriteLine(value);
			Log.WriteVerbose(value);
		}

		public override Encoding Encoding
		{
			get { return Encoding.UTF8; }
		}

		public class LineEventArgs : EventArgs
		{
			public string Line { get; set; }
		}

		public event EventHandler<LineEventArgs> LineOutput;
	}
}
