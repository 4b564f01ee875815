/*
 * Wraps an IUIComposition that must also be a UserControl as a group controller of LayoutWnd
 * windows. It shows the composition itself as its control, offers no menu items and does nothing
 * on window registration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base.Controllers
{
	public class UIPanelController : GroupController<LayoutWnd>
	{
		private readonly IUIComposition composition;

		public IUIComposition Composition
		{
			get { return composition; }
		}

		public UIPanelController(IUIComposition composition)
		{
			// Checked here so the cast in the UserControl property can't fail.
			if(!(composition is UserControl)) 
				throw new ArgumentException("Composition must be UserControl");
			this.composition = composition;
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
			get { return (UserControl)composition; }
		}
	}
}
