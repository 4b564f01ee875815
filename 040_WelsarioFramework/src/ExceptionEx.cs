using System;

namespace Welsario.Framework
{
	public static class ExceptionEx
	{
		/// <summary>
		/// The key in Exception.Data under which SetEventUID keeps the event's Guid.
		/// </summary>
		public const string EventUIDKey = "EventUID";

		/// <summary>
		/// Marks the exception with the Guid of the event it stands for (kept in Data), so logs can
		/// tell the event; returns the exception for throwing.
		/// </summary>
		public static T SetEventUID<T>(this T exception, string eventUID) where T : Exception
		{
			exception.Data[EventUIDKey] = new Guid(eventUID);
			return exception;
		}
	}
}
