/*
 * Base class for logging contexts: subclasses write entries through LogOut and free resources in
 * Dispose(bool), and the finalizer calls Dispose(bool) if Dispose was never called.
 */
using System;
using Unity;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics.CodeAnalysis;

namespace Welsario.EntLib.Logging
{
	public abstract class LoggingContext : IDisposable
	{
		private bool _disposed = false;

		public DateTime CreationTime { get; protected set; }=DateTime.Now;

        public abstract void LogOut(LogEntry logEntry);

        protected abstract void Dispose(bool disposing);

		public void Dispose()
		{
			// A second Dispose call is ignored.
			if (_disposed) {
				return;
			}

			Dispose(true);
			_disposed = true;
			// This stops the finalizer from running Dispose(false) again after the cleanup has
			// already happened.
			GC.SuppressFinalize(this);
		}

		~LoggingContext()
		{
			Dispose(false);
		}
	}
}
