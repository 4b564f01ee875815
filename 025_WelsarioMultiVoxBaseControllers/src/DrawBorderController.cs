/*
 * Draws a border around the active paint window and repaints overlays when the active state or the
 * configured border colour changes. The constructor subscribes to the colour setting, and
 * RegisterWindow and UnRegisterWindow hook and unhook the ActiveChanged and overlay-paint events.
 * On every paint, the colour is read from LocalSettings and the width from ControllersSettings, so
 * setting changes apply on the next repaint.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Base;
using Welsario.Framework;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.BaseControllers
{
	public class DrawBorderController : GroupController<IPaintViewSheetWindow>
	{
		public DrawBorderController()
		{
			SerializableSettings<LocalSettings>.Instance.ActiveBorderColorChanged += Instance_ActiveBorderColorChanged;
		}

		void Instance_ActiveBorderColorChanged(object sender, EventArgs e)
		{
			// Each registered window is asked to redraw its overlays so the new colour shows at
			// once.
			foreach (IControllerWindow wnd in Windows)
				(wnd as IUpdateOverlaysContainer).UpdateOverlays(true);
		}

		public override ControllerLockType GetLockFlags(IControllerWindow window)
		{
		    // Adds the Changing flag to whatever the base class reports for the window.
		    return base.GetLockFlags(window) | ControllerLockType.Changing;
		}

	    protected override void RegisterWindow(IPaintViewSheetWindow window)
		{
			window.ActiveChanged+=Window_ActiveChanged;
			window.PaintGraphicsOverlays += Window_PaintGraphicsOverlays;
		}

		protected override void UnRegisterWindow(IPaintViewSheetWindow window)
		{
			window.ActiveChanged-=Window_ActiveChanged;
			window.PaintGraphicsOverlays -= Window_PaintGraphicsOverlays;
		}
		
		void DrawBorder(IPaintViewSheetWindow Window, System.Drawing.Graphics gr)
		{
			// Inactive windows get no border; their overlay repaint simply draws nothing here.
			if(Window.Active)
				using(var Pen=new System.Drawing.Pen(SerializableSettings<LocalSettings>.Instance.ActiveBorderColor, SerializableSettings<ControllersSettings>.Instance.BorderWidth))
				{
					// Inset alignment draws the full pen width inside the rectangle, so the whole
					// border stays within the window's client size.
					Pen.Alignment=System.Drawing.Drawing2D.PenAlignment.Inset;
					gr.DrawRectangle(Pen, 0, 0, Window.Size.Width, Window.Size.Height);
				}
		}

		void Window_ActiveChanged(object sender, EventArgs args)
		{
			// Repaints overlays so the border appears or disappears as soon as the active state
			// flips.
			if(sender is IPaintViewSheetWindow)
				(sender as IPaintViewSheetWindow).UpdateOverlays(true);
		}

		void Window_PaintGraphicsOverlays(object sender, PaintEventArgs args)
		{
			if(sender is IPaintViewSheetWindow)
				DrawBorder(sender as IPaintViewSheetWindow, args.Graphics);
		}

		public override System.Windows.Forms.UserControl UserControl
		{
			get
			{
				return null;
			}
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get
			{
				return null;
			}
		}
	}
}
