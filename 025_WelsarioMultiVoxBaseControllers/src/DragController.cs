/*
 * Lets the user drag an image window's current frame out with the XButton2 mouse button, and
 * spreads consecutive frames of a dropped series or image over the active windows. RegisterWindow
 * and UnRegisterWindow attach and detach the same three handlers on each window. The press point
 * in startP is shared between the mouse-down and mouse-move handlers, so a drag can only begin
 * after an XButton2 press has recorded it.
 */
using System;

using System.Collections.Generic;


using System.Drawing;

using System.Windows.Forms;

using Welsario.Imaging.Windows;

using Welsario.Windows.Controls;

using Welsario.Imaging;

using Welsario.Imaging.Base;



namespace Welsario.MultiVox.BaseControllers

{
	using Math = System.Math;
	public class DragController: GroupController<IImageSeriesContainer>

	{

		protected override void RegisterWindow(IImageSeriesContainer window)

		{

			window.MouseDown+=new MouseEventHandler(window_MouseDown);

			window.MouseMove+=new MouseEventHandler(window_MouseMove);

			(window as Control).DragDrop+=new DragEventHandler(control_DragDrop);

		}



		private void control_DragDrop(object sender, DragEventArgs e)

		{

			// Every offered format is checked, and a later match overwrites an earlier one, so the
			// last recognised format in GetFormats order decides the image; series formats
			// contribute their element 0.
			string[] msFormats = e.Data.GetFormats();

			Welsario.Imaging.Image mi=null;

			foreach (string sFormat in msFormats)

			{

				switch (sFormat)

				{

					case "Welsario.Imaging.ImageSeries":

					case "Welsario.Imaging.Image3D":

						mi = (e.Data.GetData(sFormat) as ImageSeries)[0];

						break;

					case "Welsario.Imaging.Image":

						mi = (e.Data.GetData(sFormat) as Welsario.Imaging.Image);

						break;

				}

			}

			// Drops are handled only when at least two windows are active; windows sorted by Index
			// take consecutive frames starting at the dropped image's FrameIndex, so FrameIndex 3
			// in a 5-frame series with 4 windows gives frames 3 and 4 to the first two and leaves
			// the other two unchanged.
			if(mi!=null && ActiveWindows.Length>1)

			{

				List<IImageSeriesContainer> list=new List<IImageSeriesContainer>();

				list.AddRange(ActiveWindows);

				list.Sort((IImageSeriesContainer c1, IImageSeriesContainer c2)=>c1.Index.CompareTo(c2.Index));

				int index=mi.FrameIndex;

				foreach(IImageSeriesContainer wnd in list)

				{

					if(index<mi.Series.Count)

					{

						wnd.Frame=mi.Series[index];

						index++;

					}

				}

			}

		}



		protected override void UnRegisterWindow(IImageSeriesContainer window)

		{

			window.MouseDown-=new MouseEventHandler(window_MouseDown);

			window.MouseMove-=new MouseEventHandler(window_MouseMove);

			(window as Control).DragDrop-=new DragEventHandler(control_DragDrop);

		}



		/// <summary>
		/// Set only by an XButton2 press; any other button leaves the previous press point in
		/// place.
		/// </summary>
		Point startP;



		void window_MouseDown(object sender, MouseEventArgs e)

		{

			var window=sender as IImageSeriesContainer;



			if(e.Button!=MouseButtons.XButton2)

				return;



			startP=e.Location;

		}



		void window_MouseMove(object sender, MouseEventArgs e)

		{

			var window=sender as IImageSeriesContainer;

			if(e.Button==MouseButtons.XButton2)

			{

				// A drag starts only once the pointer is more than 10 pixels from the press point
				// on either axis.
				if(Math.Abs(e.X-startP.X)>10 || Math.Abs(e.Y-startP.Y)>10)

				{

					// No drag while some controller holds a mouse lock on this window, or while
					// the window has no series.
					if ((ControllerLockFlags(window, true)&ControllerLockType.Mouse)==ControllerLockType.None

						&& window.Series!=null)

					{

						LayoutWnd.DoImageThumb(window.Frame);

						(window as Control).DoDragDrop(window.Frame, DragDropEffects.Copy);

					}

				}



			}

		}



		public override ControllerLockType GetLockFlags(IControllerWindow window)

		{

			// Returning None means this controller never blocks other controllers.
			return ControllerLockType.None;

		}



		public override UserControl UserControl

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
