/*
 * Holds a private Switcher seeded from the ShowOverlays setting and saves the setting whenever the
 * switcher changes. No member exposes the switcher.
 */
using System;
using Welsario.Framework;
using Welsario.Framework.States;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	public class OverlaysDisplayState
	{
		private readonly Switcher showOverlays = 
			new Switcher(SerializableSettings<ControllersSettings>.Instance.ShowOverlays);

		public OverlaysDisplayState()
		{
			showOverlays.ItemChanged += showOverlays_ItemChanged;
		}

		private void showOverlays_ItemChanged(object sender, EventArgs e)
		{
			SerializableSettings<ControllersSettings>.Instance.ShowOverlays = showOverlays.Item;
			SerializableSettings<ControllersSettings>.Instance.Save();
		}
	}
}
