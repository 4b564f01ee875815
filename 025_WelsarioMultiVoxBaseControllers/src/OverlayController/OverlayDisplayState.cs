/*
 * Keeps a Switcher seeded from the saved ShowOverlays setting. Whenever the switcher's item
 * changes, it writes the new value back to the shared settings instance and saves it, so the
 * choice outlives this object.
 */
using System;
using Welsario.Framework;
using Welsario.Framework.States;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	public class OverlayDisplayState
	{
		private readonly Switcher showInfo = new Switcher(SerializableSettings<ControllersSettings>.Instance.ShowOverlays) { Name = Resources.String_Information };

		public Switcher ShowInfo
		{
			get { return showInfo; }
		}

		public OverlayDisplayState()
		{
			showInfo.ItemChanged += showInfo_ItemChanged;
		}

		void showInfo_ItemChanged(object sender, EventArgs e)
		{
			SerializableSettings<ControllersSettings>.Instance.ShowOverlays = showInfo.Item;
			SerializableSettings<ControllersSettings>.Instance.Save();
		}
	}
}
