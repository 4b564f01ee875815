/*
 * Adds a Tools menu command that builds a new image series from clones of the images in the active
 * windows and adds that series to the default series list. Window registration needs no
 * bookkeeping, so those overrides do nothing.
 */
namespace Welsario.MultiVox.BaseControllers.SeriesCombine {
	#region Using(s)
	using System;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Welsario.Imaging;
	using Welsario.Imaging.Base;
	using Welsario.Imaging.Windows;
	using Welsario.MultiVox.Info;
	using Welsario.MultiVox.Base;
	using Welsario.MultiVox.BaseControllers.Properties;
using Image = Welsario.Imaging.Image;
	#endregion
	public class SeriesCombineController : GroupController<IImageSeriesContainer> {
		#region Private(s)
		ToolStripItemCollection itemCollection;
		#endregion

		#region Constructor(s)
		public SeriesCombineController() {
			itemCollection =
				new ToolStripItemCollection(
					new ToolStrip(),
					new ToolStripItem[] { });
			itemCollection.Add((ToolStripItem)
				new ToolStripMenuItem(
					Resources.String_CombineImagesToNewSeries,
					null,
					new EventHandler(CombineClick)));
		}
		#endregion

		#region Combine Methods
		void CombineClick(object sender, EventArgs args) {
			Combine();
		}
		/// <summary>
		/// Each image is cloned, so the source series are left unchanged, and its frame record gets
		/// FrameUID set to Unknown. When several sources come from the database, the last one seen
		/// supplies the patient and exam information copied onto the new series; with none, InfoEx
		/// is left unset.
		/// </summary>
		public void Combine() {
			Information info = null;
			List<Image> images = new List<Image>();
			foreach (Image image in ActiveImages) {
				Image clonedImage = (Image)image.Clone();
				if (clonedImage.FrameDbInfo == null)
					clonedImage.InitializeFrameDbInfo();
				clonedImage.FrameDbInfo.SetAttribute("FrameUID", "Unknown");
				images.Add(clonedImage);
				Information seriesInfo = image.Series.InfoEx as Information;
				if (seriesInfo != null) {
					if (seriesInfo.IsFromDB) {
						info = seriesInfo;
					}
				}
			}
			// With no active images, no series is created.
			if (images.Count > 0) {
				ImageSeries newSeries = new ImageSeries(images.ToArray());
				newSeries.InitializeSeriesDbInfo();
				newSeries.SeriesDbInfo.SetAttribute("SeriesUID", "Unknown");
				if (info != null)
					newSeries.InfoEx =
						SeriesUtils.MakePatentExamInformationCopy(info);
				ImageSeriesList.Default.Add(newSeries);
			}
		}
		#endregion

		#region GroupController(s)
		protected override void RegisterWindow(IImageSeriesContainer window) {
			// empty
		}
		protected override void UnRegisterWindow(IImageSeriesContainer window) {
			// empty
		}
		public override UserControl UserControl {
			get { return null; }
		}
		/// <summary>
		/// A new dictionary is built on each read, but it always holds the same collection with the
		/// single Combine item.
		/// </summary>
		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems {
			get {
				return new Dictionary<MenuCategory, ToolStripItemCollection>()
				{
					{ MenuCategory.Tools, itemCollection },
				};
			}
		}
		#endregion
	}
}
