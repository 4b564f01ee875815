/*
 * Exposes a sequence of WinForms ContextMenuStrip objects held by a container.
 */
using System.Windows.Forms;
using System.Collections.Generic;
namespace Welsario.MultiVox.Base
{
	public interface IContextMenuStripsContainer
	{
		IEnumerable<ContextMenuStrip> ContextMenuStrips
		{
			get;
		}
	}
}
