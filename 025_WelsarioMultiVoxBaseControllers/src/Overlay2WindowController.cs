/*
 * Draws a centered "DEMO VERSION" caption and an expiration date line at the top of image windows
 * by handling each registered window's overlay paint event. Text appears only while _isDemo is
 * true, and only on senders that are IImageSeriesContainer with no Frame. The constructor calls
 * NotDemo, which sets _isDemo to false.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using static Welsario.MultiVox.Copyright.Info;

namespace Welsario.MultiVox.BaseControllers
{
	[DeploymentAttribute()]
	public class Overlay2WindowController : GroupController<IPaintWindowOverlays>
	{
		public Overlay2WindowController()
		{
			NotDemo();
		}
		
		private bool _isDemo=true;

		[DeploymentAttribute("NOTKOREANDEMO", true)]
		private void NotDemo()
		{
			_isDemo = false;
		}

		protected override void RegisterWindow(IPaintWindowOverlays window)
		{
			window.PaintWindowOverlays += window_PaintWindowOverlays;
		}

		void window_PaintWindowOverlays(object sender, PaintEventArgs e)
		{
			var iWin = sender as IImageSeriesContainer;
			if (_isDemo && iWin != null && iWin.Frame == null)
			{
				var c = (Control)sender;
				// Each line is centered by subtracting half its measured width from half the
				// control width: a 400-pixel control and 80-pixel text give x = 160. The date line
				// sits one text height plus 3 pixels below the caption at y = 10.
				var size = e.Graphics.MeasureString("DEMO VERSION", SystemFonts.DefaultFont);
				e.Graphics.DrawString("DEMO VERSION", SystemFonts.DefaultFont, Brushes.White, c.Width/2f - size.Width/2f, 10f);

				var s = string.Format("Expiration date: {0}", Deployment.DateTime.ToShortDateString());
				size = e.Graphics.MeasureString(s, SystemFonts.DefaultFont);
				e.Graphics.DrawString(s, SystemFonts.DefaultFont, Brushes.White, c.Width/2f - size.Width/2f, 10f + size.Height + 3f);
			}
		}

		/// <summary>
		/// Unsubscribing stops this controller from drawing on a window it no longer tracks.
		/// </summary>
		protected override void UnRegisterWindow(IPaintWindowOverlays window)
		{
			window.PaintWindowOverlays -= window_PaintWindowOverlays;
		}

		public override UserControl UserControl
		{
			get { return null; }
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get { return null; }
		}
	}
}
