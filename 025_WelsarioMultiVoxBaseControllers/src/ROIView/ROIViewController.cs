/*
 * Menu-driven controller that opens one magnifying ROI on the active image window. It keeps the
 * list of open ROIs and publishes their count through a state object. It also stores the last
 * ROI's relative location, size and loupe zoom in the shared settings, so a new ROI opens where
 * the previous one was left. Closing an ROI saves the zoom, unhooks the handlers, disposes the
 * item and gives focus back to the target window. While the cursor is over any ROI, the controller
 * reports input locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Framework.States;
using Welsario.MultiVox.Base;
using Welsario.DbConnection;

namespace Welsario.MultiVox.BaseControllers.ROIView
{
	public class ROIViewController : GroupController<ImageWnd>
	{
		/// <summary>
		/// Set after every add and every remove, so subscribers see the current number of open
		/// ROIs.
		/// </summary>
		public CurrentItemState<int> RoiItemsCountState { get; } = new CurrentItemState<int>();

		private bool useInversion;
		/// <summary>
		/// The setter also updates every open ROI; ROIs created later get the value in ROIView.
		/// </summary>
		public bool UseInversion
		{
			get { return useInversion; }
			set
			{
				useInversion = value;
				foreach (ROIItem roiItem in roiItems)
				{
					roiItem.RoiControl.UseInversion = useInversion;
				}
			}
		}

		public ROIViewController()
		{
			InitViewItems();
		}

		#region IController Members
		private List<ROIItem> roiItems = new List<ROIItem>();
		/// <summary>
		/// The throwaway ToolStrip only owns the collection; the single menu item is added in
		/// InitViewItems.
		/// </summary>
		private ToolStripItemCollection viewCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);
		
		private void InitViewItems()
		{
			ToolStripMenuItem item = new ToolStripMenuItem(Welsario.MultiVox.BaseControllers.Properties.Resources.String_ROIView);
			item.Click += new EventHandler(tsmi_Click);
			viewCollection.Add(item);
		}

		private void tsmi_Click(object sender, EventArgs e)
		{
			ROIView();
		}

		/// <summary>
		/// Uses the first active window that is not in compound sheet mode and has a frame. It does
		/// nothing if none exists, or if that window already has an ROI.
		/// </summary>
		public void ROIView()
		{
			// Получаем исходное окно изображения
			ImageWnd aw = ActiveWindows
								.Where(w => w.SheetMode != SheetWindowMode.Compound && w.Frame != null)
								.FirstOrDefault();
			if (aw != null)
			{
				// Если ROI для данного окна уже есть
				if (roiItems.Where(w => w.TargetWindow == aw).Count() > 0)
					return;
				//если не были установлены настройки отоброжения то 
				if (SerializableSettings<ControllersSettings>.Instance.ROIRelativeSize.Width < 0.1f || SerializableSettings<ControllersSettings>.Instance.ROIRelativeSize.Height < 0.1f)
				{
					// If either stored fraction is below 0.1, the size falls back to a third of
					// the window in both directions.
					SerializableSettings<ControllersSettings>.Instance.ROIRelativeSize = new System.Drawing.SizeF(0.33f, 0.33f);
				}
				// Any coordinate outside 0.1 to 0.9 resets the location. Example: a stored (0.95,
				// 0.5) becomes (0.33, 0.33).
				if (SerializableSettings<ControllersSettings>.Instance.ROIRelativeLocation.X < 0.1f || SerializableSettings<ControllersSettings>.Instance.ROIRelativeLocation.Y < 0.1f ||
					SerializableSettings<ControllersSettings>.Instance.ROIRelativeLocation.X > 0.9f || SerializableSettings<ControllersSettings>.Instance.ROIRelativeLocation.Y > 0.9f)
				{
					SerializableSettings<ControllersSettings>.Instance.ROIRelativeLocation = new System.Drawing.PointF(0.33f, 0.33f);
				}
				// создание нового ROI (данные о фильтрации из хорошо известного класса)
				ROIItem roi = new ROIItem(aw, 
					SerializableSettings<ControllersSettings>.Instance.ROIRelativeLocation, 
					SerializableSettings<ControllersSettings>.Instance.ROIRelativeSize);

				//устанавливаем те же настройки, что и в основнм контроллере
				roi.RoiControl.UseInversion = useInversion;
				// Restores the zoom that ri_Closed saved when the previous ROI closed.
				roi.RoiControl.LoupeZoomState.Value = SerializableSettings<ControllersSettings>.Instance.LoupeZoom;

				// These handlers write the geometry back to the settings on every move or resize,
				// which is how the next ROI inherits it.
				roi.RoiControl.LocationChanged += new EventHandler(RoiControl_LocationChanged);
				roi.RoiControl.SizeChanged += new EventHandler(RoiControl_SizeChanged);

				// добавляем ROI в список контроллера
				roiItems.Add(roi);
				// ROIItem raises Closed with itself as sender, which ri_Closed depends on.
				roi.Closed += new EventHandler(ri_Closed);

				RoiItemsCountState.Value = roiItems.Count;
			}
		}

		void RoiControl_SizeChanged(object sender, EventArgs e)
		{
			UpdateRelative((ROIItemControl)sender);
		}

		/// <summary>
		/// Same fraction math as ROIItem, but the result is stored in the global settings. A
		/// zero-size target window leaves the settings unchanged.
		/// </summary>
		private void UpdateRelative(ROIItemControl itemControl)
		{
			ImageWnd targetWindow = itemControl.Item.TargetWindow;
			if (targetWindow.Width <= 0 || targetWindow.Height <= 0)
				return;
			System.Drawing.PointF relativeLocation = new System.Drawing.PointF((float)itemControl.Location.X / (float)targetWindow.Width, (float)itemControl.Location.Y / (float)targetWindow.Height);
			System.Drawing.SizeF relativeSize = new System.Drawing.SizeF((float)itemControl.Width / (float)targetWindow.Width, (float)itemControl.Height / (float)targetWindow.Height);
			SerializableSettings<ControllersSettings>.Instance.ROIRelativeLocation = relativeLocation;
			SerializableSettings<ControllersSettings>.Instance.ROIRelativeSize = relativeSize;
		}

		void RoiControl_LocationChanged(object sender, EventArgs e)
		{
			UpdateRelative((ROIItemControl)sender);
		}

		/// <summary>
		/// Whether the target window was active is read before Dispose. Focus is restored only
		/// after the item leaves the list and the count state is updated.
		/// </summary>
		private void ri_Closed(object sender, EventArgs e)
		{
			Control focus = null;
			ROIItem roiItem = (ROIItem)sender;
			SerializableSettings<ControllersSettings>.Instance.LoupeZoom = roiItem.RoiControl.LoupeZoomState.Value;
			roiItem.RoiControl.LocationChanged -= new EventHandler(RoiControl_LocationChanged);
			roiItem.RoiControl.SizeChanged -= new EventHandler(RoiControl_SizeChanged);
			if (roiItem.TargetWindow.Active)
				focus = roiItem.TargetWindow;
			roiItem.Dispose();
			roiItems.Remove(roiItem);
			RoiItemsCountState.Value = roiItems.Count;
			if (focus != null)
				focus.Focus();
		}
		/// <summary>
		/// The cursor is tested in each ROI control's own client coordinates. The first hit locks
		/// the wheel, rotation and both mouse buttons; otherwise the base flags apply.
		/// </summary>
		public override ControllerLockType GetLockFlags(IControllerWindow window)
		{
			System.Drawing.Point cursorPoint = Cursor.Position;
			foreach (ROIItem roiItem in roiItems)
			{
				if (roiItem.RoiControl.ClientRectangle.Contains(roiItem.RoiControl.PointToClient(cursorPoint)))
				{
					return ControllerLockType.Wheel | ControllerLockType.Rotate | ControllerLockType.LeftButton | ControllerLockType.RightButton;
				}
			}
			return base.GetLockFlags(window);
		}

		/// <summary>
		/// A new dictionary is built on each read, but it always wraps the same viewCollection.
		/// </summary>
		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get 
			{
				return new Dictionary<MenuCategory, ToolStripItemCollection>()
				{
					{MenuCategory.View, viewCollection}
				};
			}
		}

		/// <summary>
		/// Windows are not tracked; ROIView picks its target from ActiveWindows each time.
		/// </summary>
		protected override void RegisterWindow(ImageWnd window)
		{
			// Не предусмотрено
		}

		protected override void UnRegisterWindow(ImageWnd window)
		{
			// Не предусмотрено
		}

		/// <summary>
		/// The controller has no panel of its own.
		/// </summary>
		public override UserControl UserControl
		{
			get
			{
				return null;
			}
		}

		#endregion
  }
}
