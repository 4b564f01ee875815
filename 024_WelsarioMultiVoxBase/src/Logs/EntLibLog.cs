/*
 * Adapts the static Log class to ILog by passing each message unchanged to the Log method of the
 * same name.
 */
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.Base.Logs
{
	internal class EntLibLog : ILog
	{
		public void WriteInformation(object information)
		{
			Log.WriteInformation(information);
		}

		public void WriteError(object error)
		{
			Log.WriteError(error);
		}

		public void WriteCritical(object criticalError)
		{
			Log.WriteCritical(criticalError);
		}

		public void WriteVerbose(object message)
		{
			Log.WriteVerbose(message);
		}
	}
}
