/*
 * Static entry point that picks the old overlay engine or the script-based one by
 * UseOldOverlayEngine, sharing one OverlayDisplayState across both. The static constructor builds
 * the bridge only when the new engine is selected. Each method rereads the setting and touches the
 * bridge only in that same case, so the setting must not switch to the new engine after startup.
 */
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.OverlayController2;
using Welsario.EntLib.Logging;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	public static class OverlayManager
	{
		private static readonly OverlayDisplayState displayState;
		private static BridgeToOverlays2 bridge;

		public static OverlayDisplayState DisplayState
		{
			get { return displayState; }
		}

		static OverlayManager()
		{
			displayState = new OverlayDisplayState();
			if (!SerializableSettings<LocalSettings>.Instance.UseOldOverlayEngine)
				bridge = new BridgeToOverlays2();
		}

		public static IOverlayElement GetWindowElement(LayoutWnd window)
		{
			if(!SerializableSettings<LocalSettings>.Instance.UseOldOverlayEngine)
				return bridge.GetElement(window, displayState);
			return new OverlayElement((IInfoOverlayWnd)window, displayState);
		}

		public static IOverlayDraw CreateDraw(IOverlayDataProvider overlayDataProvider)
		{
			if (!SerializableSettings<LocalSettings>.Instance.UseOldOverlayEngine)
				return bridge.CreateDraw(overlayDataProvider);
			// The old engine has no use for the given provider, so it logs an error and returns a
			// plain old-engine renderer instead.
			Log.WriteError("Old overlay engine not support custom IOverlayDataProvider");
			return new OverlayDraw();
		}

		public static IOverlayDraw CreateDraw()
		{
			// Draw creation through the bridge is serialised by locking on the bridge instance.
			if (!SerializableSettings<LocalSettings>.Instance.UseOldOverlayEngine)
				lock(bridge)
					return bridge.CreateDraw();
			return new OverlayDraw();
		}

		public static IOverlayTextRetrieve GetTextRetrieve()
		{
			if (!SerializableSettings<LocalSettings>.Instance.UseOldOverlayEngine)
				return bridge.GetTextRetrieve();
			return new OverlayTextRetrieve();
		}
	}
}
