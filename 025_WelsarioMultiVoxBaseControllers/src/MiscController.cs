/*
 * Adapts a MiscControl toolbar to the group-controller framework, which hands it viewer windows
 * through RegisterWindow and UnRegisterWindow and notifies it of active-image changes. Most
 * members forward to the control: visibility flags, menus, dialogs, and frame and count
 * notifications. The remaining commands act on the active windows or on ImageSeriesList.Default:
 * closing series, clearing frames, and requesting a database refresh. A static list shares
 * registered windows across every instance, so ClearAllWindows reaches windows registered by other
 * controllers too.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Utils;
using Welsario.Windows.Forms;
using Welsario.Math;

#endregion

namespace Welsario.MultiVox.BaseControllers
{
	/// <summary>
	/// Контроллер инструментов изменения состояния окна отображения изображений.
	/// </summary>
	public class MiscController : GroupController<IImageSeriesContainer>, IMiscController
	{

		#region Private fields

		/// <summary>
		/// Created once in the constructor and disposed in Dispose; every forwarding member relies
		/// on it.
		/// </summary>
		private readonly MiscControl m_Control;

		#endregion

		#region Public propeties

		/// <summary>
		/// Управляет видимостью "Очистить изображения" элементов меню.
		/// </summary>
		public bool ShowClearItems
		{
			get { return m_Control.ShowClearItems; }
			set { m_Control.ShowClearItems = value; }
		}

		/// <summary>
		/// Управляет видимостью "Обновить в БД" элементов меню.
		/// </summary>
		public bool ShowUpdateInDbItems
		{
			get { return m_Control.ShowUpdateInDbItems; }
			set { m_Control.ShowUpdateInDbItems = value; }
		}

		/// <summary>
		/// Управляет видимостью "Закрыть выбранные изображения" элементов меню.
		/// </summary>
		public bool ShowCloseSelectedImagesItems
		{
			get { return m_Control.ShowCloseSelectedImagesItems; }
			set { m_Control.ShowCloseSelectedImagesItems = value; }
		}
		#endregion

		#region .ctors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="MiscController"/>.
		/// </summary>
		/// <param name="parent">Родительское окно.</param>
		public MiscController(IWin32Window parent)
		{
			m_Control = new MiscControl(parent);
			// Back-reference that lets the control call into this controller.
			m_Control.Controller = this;
		}

		/// <summary>
		/// Создает новый экземпляр класса <see cref="MiscController"/>.
		/// </summary>
		public MiscController() : this(DependencyInjection.Get<IWin32Window>()) {
		}


		#endregion

		#region IDisposable Members

		/// <summary>
		/// Освобождает все занятые ресурсы.
		/// </summary>
		public override void Dispose()
		{
			// The owned control is released before the base controller's cleanup runs.
			m_Control.Dispose();
			base.Dispose();
		}

		#endregion

		#region Abstract GroupController members

	  protected override void RegisterWindow(IImageSeriesContainer window)
		{
			// Each registration subscribes to frame changes and records the window in the shared
			// static list; UnRegisterWindow reverses both steps.
			window.FrameChanged += window_FrameChanged;
			staticWindowList.Add(window);
		}

		protected override void UnRegisterWindow(IImageSeriesContainer window)
		{
			window.FrameChanged -= window_FrameChanged;
			staticWindowList.Remove(window);
		}

		/// <summary>
		/// The sender must be an IImageSeriesContainer; the cast throws otherwise.
		/// </summary>
		void window_FrameChanged(object sender, EventArgs e)
		{
			var wnd = (IImageSeriesContainer)sender;
			m_Control.OnFrameChanged(wnd);
		}

		/// <summary>
		/// Static, so it holds windows from all MiscController instances; a window registered twice
		/// appears twice, and each UnRegisterWindow removes one entry.
		/// </summary>
		private static List<IImageSeriesContainer> staticWindowList = new List<IImageSeriesContainer>();

		protected override void OnActiveImagesCountChanged()
		{
			m_Control.OnActiveImagesCountChanged();
		}

		#endregion

		#region IController Members

		/// <summary>
		/// Меню. Ключом является категория меню, а значением - - коллекция пунктов соответствующего меню категории.
		/// </summary>
		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get
			{
				// A new dictionary is built on every read, so it reflects the current
				// ShowClearItems value.
				var menus = new Dictionary<MenuCategory, ToolStripItemCollection>();
				menus.Add(MenuCategory.File, m_Control.contextMenuStrip_File.Items);

				// The Image category is exposed only while clear items are shown.
				if (m_Control.ShowClearItems)
				{
					menus.Add(MenuCategory.Image, m_Control.contextMenuStrip_View.Items);
				}


				return menus;
			}
		}

		/// <summary>
		/// Панель инструментов, связанная с данным контроллером.
		/// </summary>
		public override System.Windows.Forms.UserControl UserControl
		{
			get { return m_Control; }
		}
		#endregion

		#region Events

		/// <summary>
		/// Происходит при экспорте файлов.
		/// </summary>
		public event EventHandler FilesExported;

		/// <summary>
		/// Вызывает событие <see cref="FilesExported"/>.
		/// </summary>
		/// <param name="e">Аргументы события.</param>
		protected internal virtual void OnFilesExported(EventArgs e)
		{
			// Does nothing when no handler is attached.
			if (FilesExported != null)
				FilesExported(this, e);
		}

		#endregion

		#region IMiscController Members

		public void ShowDicomDirDialog(string path, Welsario.Dicom.Lib.DicomDir dicomDir)
		{
			m_Control.ShowDicomDirDialog(path, dicomDir);
		}

		public void ImportDICOMFolderDialogShow()
		{
			// Reuses the control's click handlers so menu and programmatic calls follow the same
			// path, with this controller as sender.
			m_Control.toolStripMenuItem_ImportDICOMFolder_Click(this, EventArgs.Empty);
		}

		public void ImportFilesDialogShow()
		{
			m_Control.toolStripButton_ImportFiles_Click(this, EventArgs.Empty);
		}

		public void ImportFolderDialogShow()
		{
			m_Control.ImportFolderToolStripMenuItem_Click(this, EventArgs.Empty);
		}

		public void ExportImages()
		{
			// Only raises FilesExported; any exporting is left to subscribers.
			OnFilesExported(EventArgs.Empty);
		}

		public void CloseImages()
		{
			// Nothing is removed unless the user answers Yes.
			if (QuestionBox.Show(Properties.Resources.String_MiscController_CloseImage) == DialogResult.Yes)
			{
				foreach (var viewport in this.ActiveWindows)
				{
					var image = viewport.Frame;
					// When two windows show the same series, the first removal makes Contains
					// false for the second, so each series is removed at most once.
					if (image != null && ImageSeriesList.Default.Contains(image.Series))
						ImageSeriesList.Default.Remove(image.Series);
				}
			}
		}

		public void CloseAllImages()
		{
			if (QuestionBox.Show(Properties.Resources.String_MiscController_CloseImages) == DialogResult.Yes)
				ImageSeriesList.Default.Clear();
		}

		public void ClearWindows()
		{
			foreach (var viewport in ActiveWindows)
				viewport.Frame = null;
		}

		public void ClearAllWindows()
		{
			// Covers every registered window, not only the active ones.
			foreach (var item in staticWindowList)
				item.Frame = null;
			// Auto-display groups are emptied only while auto-display is enabled.
			if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
				foreach (var ad in AutoDisplayController.s_Instances)
					foreach (var d in ad.Groups)
						d.ClearSeriesList();

		}

		public void UpdateImagesInDB()
		{
			if (MultiVoxInstance.Multivox != null)
			{
				// Keeps only series with Information marked as coming from the database and
				// passing CanUpdate, then deduplicates the GUIDs, so three frames of one series
				// give a single id.
				var ids = ActiveImages.Where(q => q.Series.InfoEx is Information && ((Information)q.Series.InfoEx).IsFromDB && CanUpdate(q.Series)).Select(q => q.Series.Guid).Distinct().ToArray();
				// When nothing qualifies, the user is warned and no update is requested.
				if (ids.Length == 0)
				{
					MessageBox.Show(MultiVoxInstance.ActiveMainWindow, Properties.Resources.String_NoImagesFromDB, "MultiVox", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				MultiVoxInstance.Multivox.UpdateDBImages(ids);
			}
		}

		private bool CanUpdate(ImageSeries imageSeries)
		{
		  var msi = MultiVoxSeriesInfo.GetInfo(imageSeries);
		  // Updating is allowed when the series has no info or no rights record, and otherwise
		  // follows CanUpdateInDB.
		  return msi == null || msi.Rights == null || msi.Rights.CanUpdateInDB;
		}

		#endregion
	}
}
