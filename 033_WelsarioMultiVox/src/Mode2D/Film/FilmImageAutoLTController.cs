/*
 * Keeps one FilmImageAutoLTItem per registered image window and, when the LUT or transform
 * controller is in auto mode, pushes the LUT or transform of one frame to related frames. A frame
 * is related when its series has the same parent series GUID. The matching frames of the film
 * auto-display group are updated first, then every image in the series of each registered window
 * showing such a series. Both sync methods share one flag, so a nested call made while either is
 * running returns at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Mode2D.Film.Controllers;
using static Welsario.MultiVox.Mode2D.Film.Controllers.AutoDisplayGroup;
using ControllerList = Welsario.MultiVox.Base.ControllerList;

namespace Welsario.MultiVox.Mode2D.Film
{

	public class FilmImageAutoLTController : GroupController<ImageWnd>
	{
		ControllerList list;

		/// <summary>
		/// Owns each item: it is created on registration and disposed and removed on
		/// unregistration. Unregistering a window that was never registered throws
		/// KeyNotFoundException from the indexer.
		/// </summary>
		Dictionary<ImageWnd, FilmImageAutoLTItem> m_Dict = new Dictionary<ImageWnd, FilmImageAutoLTItem>();

		public FilmImageAutoLTController(ControllerList list)
		{
			this.list = list;
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get { return null; }
		}

		protected override void RegisterWindow(ImageWnd window)
		{
			m_Dict[window] = new FilmImageAutoLTItem(this, window);
		}

		protected override void UnRegisterWindow(ImageWnd window)
		{
			m_Dict[window].Dispose();
			m_Dict.Remove(window);
		}

		public override UserControl UserControl { get { return null; } }




		#region synchron

		/// <summary>
		/// Re-entrancy guard shared by ProcessFrameLUT and ProcessFrameTransform. The finally
		/// blocks reset it even when a step throws, so a failed sync does not block later ones.
		/// </summary>
		bool __update = false;

		internal void ProcessFrameLUT(Image currentFrame)
		{
			if (__update) return;
			__update = true;
			try
			{
				var controller = list.Get<FilmAutoDisplayController>();

				var lutIsAuto = list.Get<LutController>().IsAuto;
				var psg = SeriesDbInfoHelper.ParentSeriesGuid(currentFrame.Series);

				if (lutIsAuto)
				{
					foreach (var group in controller.Group.Frames.Where(w => w.ParentSeriesGuid == psg))
					{
						group.LutParams = currentFrame.Lut.Params;
						group.LutInversion = currentFrame.Lut.Inversion;
					}

					foreach (var i in m_Dict.Keys)
					{
						if (i.Frame != null && SeriesDbInfoHelper.ParentSeriesGuid(i.Frame.Series) == psg)
						{
							foreach (var image in i.Frame.Series)
							{
								// When the current frame has no LUT params, only the inversion
								// flag is carried over to each image.
								if (currentFrame.Lut.Params != null)
								{
									// An existing params object is updated in place through
									// SetLutParams. An image without params is given the current
									// frame's params directly.
									if (image.Lut.Params != null)
									{
										image.Lut.Params.SetLutParams(currentFrame.Lut.Params);
									}
									else
									{
										image.Lut.Params = currentFrame.Lut.Params;
									}
								}
								image.Lut.Inversion = currentFrame.Lut.Inversion;
							}
						}
					}
				}
			}
			finally
			{
				__update = false;
			}
		}

		internal void ProcessFrameTransform(Image currentFrame)
		{
			if (__update) return;
			__update = true;
			try
			{
				var controller = list.Get<FilmAutoDisplayController>();
				var transformIsAuto = list.Get<TransformController>().IsAuto;
				var psg = SeriesDbInfoHelper.ParentSeriesGuid(currentFrame.Series);

				if (transformIsAuto)
				{
					foreach (var group in controller.Group.Frames.Where(w => w.ParentSeriesGuid == psg))
					{
						// Each target receives the result of its own Clone call rather than the
						// current frame's transform object.
						group.Transform = currentFrame.Transform.Clone();
					}

					foreach (var i in m_Dict.Keys)
					{
						if (i.Frame != null && SeriesDbInfoHelper.ParentSeriesGuid(i.Frame.Series) == psg)
						{
							foreach (var image in i.Frame.Series)
							{
								image.Transform = currentFrame.Transform.Clone();
							}
						}
					}
				}
			}
			finally
			{
				__update = false;
			}
		}

		#endregion
	}
}
