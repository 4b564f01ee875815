/*
 * An ILog that discards everything, since all four write methods have empty bodies.
 */
namespace Welsario.MultiVox.Base.Logs
{

	public class EmptyLogs :ILog
	{
		public void WriteVerbose(object message)
		{
		}

		public void WriteInformation(object information)
		{
		}

		public void WriteError(object error)
		{
		}

		public void WriteCritical(object criticalError)
		{
		}
	}
}
