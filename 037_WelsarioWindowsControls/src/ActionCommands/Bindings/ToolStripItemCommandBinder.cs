using System.Windows.Forms;
using Welsario.Framework.ActionCommands;

namespace Welsario.Windows.Controls.ActionCommands.Bindings
{
	/// <summary>
	/// The framework's <see cref="CommandToolStripItemBinder"/> under the name and argument order
	/// the menu code uses.
	/// </summary>
	public class ToolStripItemCommandBinder : CommandToolStripItemBinder
	{
		public ToolStripItemCommandBinder(ToolStripItem item, ICommandBase command)
			: base(command, item)
		{
			Item = item;
			Command = command;
		}

		public ToolStripItem Item { get; private set; }

		public ICommandBase Command { get; private set; }
	}
}
