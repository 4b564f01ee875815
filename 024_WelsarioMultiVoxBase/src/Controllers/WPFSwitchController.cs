/*
 * Hosts a WPF composition in WinForms. The constructor places it in a filling ElementHost inside a
 * new UserControl, and that same control is returned as the controller's UserControl. Like the
 * panel controller, it offers no menu items and ignores window registration.
 */
using System.Collections.Generic;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base.WPFCompositionUtils;

namespace Welsario.MultiVox.Base.Controllers
{
	using System.Windows.Forms;
	using System.Windows.Forms.Integration;

	public class WPFSwitchController : GroupController<LayoutWnd>
	{
		private readonly UserControl hostControl;
		// Typed as Control so the class loads where WPF interop is missing (Mono); the ElementHost
		// is only made when the controller is built.
		private readonly Control elementHost;

		private readonly IWPFViewComposition composition;

		public IWPFViewComposition Composition
		{
			get { return composition; }
		}

		public WPFSwitchController(IWPFViewComposition composition)
		{
			hostControl = new UserControl { Dock = DockStyle.Fill };

			this.composition = composition;
			// The cast throws if the composition is not a System.Windows.UIElement.
			hostControl.Controls.Add(elementHost =
				new ElementHost
				{
					Child = (System.Windows.UIElement)composition,
					Dock = DockStyle.Fill
				});
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get { return null; }
		}

		protected override void RegisterWindow(LayoutWnd window)
		{
		}

		protected override void UnRegisterWindow(LayoutWnd window)
		{
		}

		public override UserControl UserControl
		{
			// The same host is returned each time, so the composition sits in only one control.
			get { return hostControl; }
		}
	}
}
