using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Properties;
using Image = Welsario.Imaging.Image;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Saves what the active windows show (frame with its overlays) to image files; the format
    /// follows the file extension.
    /// </summary>
    public class ExportController : GroupController<IExportContainer>
    {
        private readonly ToolStripItemCollection fileItems;

        public ExportController()
        {
            var dummy = new ToolStripMenuItem();
            var exportItem = (ToolStripMenuItem)dummy.DropDown.Items.Add(Resources.String_ExportToFile);
            exportItem.Click += (s, e) => PerformExportClick();
            fileItems = dummy.DropDown.Items;
        }

        /// <summary>
        /// Shows the export; null leaves it unreported.
        /// </summary>
        public IProgress Progress { get; set; }

        /// <summary>
        /// Image format of a file extension (".png", ".jpg", ".jpeg", ".bmp", ".tif", ".tiff",
        /// ".gif"); null for any other.
        /// </summary>
        public static ImageFormat FormatFromExtension(string fileName)
        {
            switch ((Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant())
            {
                case ".png": return ImageFormat.Png;
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".bmp": return ImageFormat.Bmp;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                case ".gif": return ImageFormat.Gif;
            }
            return null;
        }

        /// <summary>
        /// Asks for a file and saves every active window that has something to export. With
        /// several windows the files get the suffixes _1, _2, ...
        /// </summary>
        public void PerformExportClick()
        {
            var windows = new List<IExportContainer>();
            foreach (IExportContainer window in ActiveWindows)
                if (window.GetExportSize() != Size.Empty)
                    windows.Add(window);
            if (windows.Count == 0)
                return;

            string fileName;
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = Resources.String_ExportController_FileFilter;
                dialog.Title = Resources.String_ExportController_Export;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }

            if (FormatFromExtension(fileName) == null)
            {
                MessageBox.Show(Resources.String_ExportController_UnknownExtension, Resources.String_ExportController_Export);
                return;
            }

            Export(windows, fileName);
            MessageBox.Show(Resources.String_ExportController_ExportSuccess, Resources.String_ExportController_Export);
        }

        /// <summary>
        /// Saves the windows to fileName (one window) or to fileName with _1, _2, ... before the
        /// extension; returns the files written.
        /// </summary>
        public string[] Export(IList<IExportContainer> windows, string fileName)
        {
            ImageFormat format = FormatFromExtension(fileName);
            if (format == null)
                throw new ArgumentException(Resources.String_ExportController_UnknownExtension, "fileName");

            var files = new List<string>();
            if (Progress != null)
            {
                Progress.Minimum = 0;
                Progress.Maximum = windows.Count;
                Progress.Value = 0;
            }
            for (int i = 0; i < windows.Count; i++)
            {
                string target = windows.Count == 1
                    ? fileName
                    : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)),
                                   Path.GetFileNameWithoutExtension(fileName) + "_" + (i + 1) + Path.GetExtension(fileName));
                using (ImageBuffer buffer = windows[i].ExportFrame())
                using (Bitmap bitmap = ToBitmap(buffer))
                    bitmap.Save(target, format);
                files.Add(target);
                if (Progress != null)
                    Progress.Increment(1);
            }
            return files.ToArray();
        }

        /// <summary>
        /// Copies a 32-bit export buffer into a bitmap that owns its pixels.
        /// </summary>
        private static Bitmap ToBitmap(ImageBuffer buffer)
        {
            using (var view = new Bitmap(buffer.Width, buffer.Height, buffer.Pitch, PixelFormat.Format32bppRgb, buffer.MemBuffer.Pointer))
            {
                var copy = new Bitmap(buffer.Width, buffer.Height, PixelFormat.Format32bppRgb);
                using (Graphics graphics = Graphics.FromImage(copy))
                    graphics.DrawImageUnscaled(view, 0, 0);
                return copy;
            }
        }

        /// <summary>
        /// The image with its own transform, fitted into width x height pixels; ToBitmap draws it
        /// with overlays.
        /// </summary>
        public static DestSizeImage DestSizeTransformedImage(Image image, int width, int height)
        {
            return new DestSizeImage(image, width, height);
        }

        protected override void RegisterWindow(IExportContainer window)
        {
        }

        protected override void UnRegisterWindow(IExportContainer window)
        {
        }

        public override UserControl UserControl
        {
            get { return null; }
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return new Dictionary<MenuCategory, ToolStripItemCollection> { { MenuCategory.File, fileItems } }; }
        }

        /// <summary>
        /// An image drawn into a bitmap of a given size: the frame's metric area, turned by its
        /// transform, is scaled to fit and centred.
        /// </summary>
        public class DestSizeImage
        {
            private readonly Image image;
            private readonly int width;
            private readonly int height;

            public DestSizeImage(Image image, int width, int height)
            {
                this.image = image;
                this.width = System.Math.Max(1, width);
                this.height = System.Math.Max(1, height);
            }

            /// <summary>
            /// Metric to bitmap pixels: the image transform, then a uniform scale and shift that
            /// fit the transformed metric rectangle into the bitmap.
            /// </summary>
            public Matrix2D MetricToClient()
            {
                var corners = new[]
                {
                    new PointF(0, 0), new PointF(image.MetricSize.Width, 0),
                    new PointF(0, image.MetricSize.Height), new PointF(image.MetricSize.Width, image.MetricSize.Height)
                };
                Matrix2D matrix = image.Transform.Clone();
                matrix.TransformPoints(corners);
                float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
                foreach (PointF p in corners)
                {
                    minX = System.Math.Min(minX, p.X); maxX = System.Math.Max(maxX, p.X);
                    minY = System.Math.Min(minY, p.Y); maxY = System.Math.Max(maxY, p.Y);
                }
                float scale = System.Math.Min(width / System.Math.Max(maxX - minX, 1e-6f), height / System.Math.Max(maxY - minY, 1e-6f));
                matrix.Translate(-(minX + maxX) / 2, -(minY + maxY) / 2, Order.Append);
                matrix.Scale(scale, scale, Order.Append);
                matrix.Translate(width / 2f, height / 2f, Order.Append);
                return matrix;
            }

            public Bitmap ToBitmap(IDrawOverlays drawOverlays)
            {
                var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                using (Matrix2D metricToClient = MetricToClient())
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    using (Bitmap source = image.ToBitmap())
                    {
                        graphics.Clear(Color.Black);
                        // Pixel to metric (spacing), then metric to bitmap.
                        using (var pixelToClient = new Matrix2D(image.Scale.Width, 0, 0, image.Scale.Height, 0, 0))
                        {
                            pixelToClient.Multiply(metricToClient, Order.Append);
                            graphics.Transform = pixelToClient.QueryMatrix();
                            graphics.DrawImage(source, 0, 0, source.Width, source.Height);
                        }
                    }
                    if (drawOverlays != null)
                        drawOverlays.DrawOverlays(image, metricToClient, bitmap);
                }
                return bitmap;
            }
        }
    }
}
