/*
 * Adds a "Store Measurement" entry to the image context menu and supplies the default overlay
 * drawer for images. The Ninject module binds itself as the menu builder. Each item it builds
 * keeps its image in Tag and unhooks its click handler when the returned object is disposed.
 * DrawOverlays paints measurements, then global overlays when the settings allow, then an optional
 * overlay item, all through one Graphics on the target bitmap.
 */
using System;
using System.Windows.Forms;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using System.Drawing;
using Welsario.MultiVox.BaseControllers.Overlay2D;
using Welsario.MultiVox.Base;
using Welsario.Imaging.Overlay;
using Image = Welsario.Imaging.Image;
using Rectangle = System.Drawing.Rectangle;

namespace Welsario.MultiVox.BaseControllers
{

	public class StoreMeasurementContextMenuModule:Ninject.Modules.NinjectModule, MultiVox.Base.ImageContextMenuStrip.IImageContextBuilder
	{

		public override void Load()
		{
			this.Kernel.Bind<MultiVox.Base.ImageContextMenuStrip.IImageContextBuilder>().ToConstant<StoreMeasurementContextMenuModule>(this);
		}

		public IDisposable BuildMenuItems(ToolStripItemCollection collection, Image image)
		{
			var tsmi = collection.Add("Store Measurement");
			tsmi.Tag = image;
			tsmi.Click += Tsmi_Click;
			return
				new MultiVox.Base.ActionThroughDispose(
					() => { tsmi.Click -= Tsmi_Click; });
		}

		private void Tsmi_Click(object sender, EventArgs e)
		{
			try
			{
				var image = (Image)((ToolStripMenuItem)sender).Tag;
				// The whole screen is captured and shrunk to a 256-pixel thumbnail, which the save
				// dialog receives together with the measurements already stored for the series.
				using (var bmp = MultiVox.Base.Capture.ScreenCapture.CaptureScreen())
				using (var im = Image.FromBitmap(bmp))
				using (var small_image = Welsario.Imaging.Store.Thumbnail.MakeSmallImageBuffer(im, 256))
				using (var dialog = new SaveMeasurementsToDB(MultiVox.Base.RisInstance.Ris.GetMeasurements(MultiVox.Base.RisInstance.Ris.GetImage(image.Series.Guid)), image.Series, small_image))
				{
					dialog.ShowDialog(MultiVox.Base.MultiVoxInstance.MainForm);
				}
			}
			catch
			{
				// Any exception from capture, lookup or the dialog ends here, with only this error
				// box shown.
				MessageBox.Show("Ошибка сохранения");
			}
		}
	}

	public class DrawOverlays :IDrawOverlays
	{

		public IOverlayItem OverlayItem { get; set; }
		/// <summary>
		/// Defaults to true; when false, DrawOverlays skips measurements and still draws the
		/// overlays.
		/// </summary>
		public bool DrawMeasurementsOverlays{ get; set; } = true;

		#region IDrawOverlays Members


		/// <summary>
		/// Each shape is drawn with the image's metric size as its bounds, then the measured
		/// results of all shapes are drawn in one pass with the same matrix.
		/// </summary>
		internal static void DrawMeasurements(Graphics gr, Matrix2D matrix, Image image, System.Drawing.Image target)
		{
			var size = new RectangleF(PointF.Empty, image.MetricSize);

			foreach (Shape sh in image.Measurements)
			{
				sh.Draw(gr, matrix, size);
			}

			var sr = new MultiVox.Measurements.ShapeResultDrawing(
				image.Measurements,
				matrix);

			sr.Draw(gr);
		}

		void IDrawOverlays.DrawOverlays(Image image, Matrix2D metricClient, System.Drawing.Image target)
		{
			using (Graphics gr = Graphics.FromImage(target))
			{
				if (DrawMeasurementsOverlays)
				{
					DrawMeasurements(gr, metricClient, image, target);
				}



				if (Framework.SerializableSettings<ControllersSettings>.Instance.ShowOverlays)
				using (var draw = OverlayController.OverlayManager.CreateDraw())
				{
					draw.DrawOverlays(gr, new Rectangle(0, 0, target.Width, target.Height), image);
				}


				// The inverse of metricClient is passed to the overlay item as a second matrix
				// next to the original.
				var client = metricClient.Clone();
				client.Invert();

				if (OverlayItem != null)
				{
					OverlayItem.PerformDraw2DOverlays(
						image, 
						gr, 
						metricClient,
						client, 
						new Matrix2D(),
						new Rectangle(0, 0, target.Width, target.Height));
				}
			}
		}

		#endregion
	}
}
