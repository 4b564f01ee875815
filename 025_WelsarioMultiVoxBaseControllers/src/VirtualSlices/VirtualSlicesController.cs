namespace Welsario.MultiVox.BaseControllers.VirtualSlices {
	#region Using(s)
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using Welsario.Imaging;
	using Welsario.Imaging.Base;
	using Welsario.Imaging.Windows;
	using Welsario.MultiVox.Info;
	using Welsario.MultiVox.Base;
	using Welsario.MultiVox.BaseControllers.Properties;
	using Image = Welsario.Imaging.Image;
	#endregion
	/// <summary>
	/// Builds virtual slices across a stack: from a series of N frames of W x H, a new series of
	/// H frames of W x N, frame y holding row y of every source frame (source frame i becomes row
	/// i). Rows of a virtual slice are one pixel height apart, as the stack carries no spacing.
	/// </summary>
	public class VirtualSlicesController : GroupController<IImageSeriesContainer> {
		#region Private(s)
		ToolStripItemCollection itemCollection;
		#endregion

		#region Constructor(s)
		public VirtualSlicesController() {
			itemCollection =
				new ToolStripItemCollection(
					new ToolStrip(),
					new ToolStripItem[] { });
			itemCollection.Add((ToolStripItem)
				new ToolStripMenuItem(
					Resources.String_VirtualSlicesBuilder,
					null,
					new EventHandler(BuildClick)));
		}
		#endregion

		#region Build Methods
		void BuildClick(object sender, EventArgs args) {
			foreach (IImageSeriesContainer window in ActiveWindows) {
				if (window.Series != null) {
					ImageSeries series = Build(window.Series);
					if (series != null)
						ImageSeriesList.Default.Add(series);
				}
			}
		}

		/// <summary>
		/// Null when the series has fewer than two frames or frames of different size or format.
		/// </summary>
		public static ImageSeries Build(ImageSeries source) {
			if (source.Count < 2)
				return null;
			Image first = source[0];
			for (int i = 1; i < source.Count; i++)
				if (source[i].Width != first.Width || source[i].Height != first.Height || source[i].Format != first.Format)
					return null;

			int bytes = first.Format.BytesPerPixel;
			int rowBytes = first.Width * bytes;
			var frames = new Image[first.Height];
			var row = new byte[rowBytes];
			for (int y = 0; y < first.Height; y++)
				frames[y] = new Image(first.Width, source.Count, first.Format);
			for (int i = 0; i < source.Count; i++) {
				using (var sourceScope = source[i].Data.GetBufferScope()) {
					for (int y = 0; y < first.Height; y++) {
						Marshal.Copy(new IntPtr(sourceScope.Buffer.Pointer.ToInt64() + (long)y * sourceScope.Buffer.Pitch), row, 0, rowBytes);
						using (var destScope = frames[y].Data.GetBufferScope())
							Marshal.Copy(row, 0, new IntPtr(destScope.Buffer.Pointer.ToInt64() + (long)i * destScope.Buffer.Pitch), rowBytes);
					}
				}
			}
			foreach (Image frame in frames) {
				frame.Scale = new SizeF(first.Scale.Width, first.Scale.Height);
				if (first.Lut != null && first.Lut.Params != null)
					frame.Lut.Params = first.Lut.Params.Clone() as LutParams;
			}

			ImageSeries series = new ImageSeries(frames);
			Information info = source.InfoEx as Information;
			if (info != null)
				series.InfoEx = SeriesUtils.MakePatentExamInformationCopy(info);
			return series;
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
