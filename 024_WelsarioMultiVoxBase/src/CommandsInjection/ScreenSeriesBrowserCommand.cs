/*
 * Adds a settable screen index and ICommandBase to the fixed InstallDirection inherited from
 * Installable.
 */
using Welsario.Framework.ActionCommands;

namespace Welsario.MultiVox.Base.CommandsInjection
{
	public class ScreenSeriesBrowserCommand : Installable
	{
		public ScreenSeriesBrowserCommand(InstallDirection direction) : base(direction)
		{
		}

		public int ScreenIndex { get; set; }
		public ICommandBase Command { get; set; }
	}
}
