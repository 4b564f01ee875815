/*
 * Keeps a registry of BuildContextMenu handlers; Handlers returns a copied array, so callers can
 * iterate it while handlers are added or removed.
 */
using System.Collections.Generic;
using System.Linq;
using Welsario.Imaging.Overlay;
using Welsario.Dicom;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base
{
	public class ContextMenuBuilder
	{       
		private List<BuildContextMenu> handlers = new List<BuildContextMenu>();
		public BuildContextMenu[] Handlers { get { return handlers.ToArray(); } }

		public void AddHandler(BuildContextMenu handler)
		{
			handlers.Add(handler);
		}
		public void RemoveHandler(BuildContextMenu handler)
		{
			handlers.Remove(handler);
		}
	}
}
