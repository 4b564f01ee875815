/*
 * Keeps a checkable menu item and a Switcher's boolean Item in step in both directions. The
 * constructor copies the name and initial state to the item and subscribes to both change events.
 * Each handler detaches the opposite handler while writing, so a change does not echo back.
 * Dispose removes both subscriptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Welsario.Framework.States;

namespace Welsario.Windows.Controls.States.Bindings
{
	public class ToolStripMenuItemSwitcherBinder : IDisposable
	{
		private readonly ToolStripMenuItem item;

		private readonly Switcher switcher;

		public ToolStripMenuItem Item
		{
			get { return item; }
		}

		public Switcher Switcher
		{
			get { return switcher; }
		}

		public ToolStripMenuItemSwitcherBinder(ToolStripMenuItem item, Switcher switcher)
		{
			this.item = item;
			this.switcher = switcher;
			// An empty name keeps the item's existing text.
			if (!string.IsNullOrEmpty(switcher.Name))
			{
				item.ToolTipText = switcher.Name;
				item.Text = switcher.Name;
			}
			// With CheckOnClick a click toggles Checked, which raises CheckedChanged and updates
			// the switcher.
			item.CheckOnClick = true;
			item.Checked = switcher.Item;
			item.CheckedChanged += item_CheckedChanged;
			switcher.ItemChanged += switcher_ItemChanged;
		}

		private void item_CheckedChanged(object sender, EventArgs e)
		{
			switcher.ItemChanged -= switcher_ItemChanged;
			switcher.Item = item.Checked;
			switcher.ItemChanged += switcher_ItemChanged;
		}

		private void switcher_ItemChanged(object sender, EventArgs e)
		{
			item.CheckedChanged -= item_CheckedChanged;
			item.Checked = switcher.Item;
			item.CheckedChanged += item_CheckedChanged;
		}

		public void Dispose()
		{
			item.CheckedChanged -= item_CheckedChanged;
			switcher.ItemChanged -= switcher_ItemChanged;
		}
	}
}
