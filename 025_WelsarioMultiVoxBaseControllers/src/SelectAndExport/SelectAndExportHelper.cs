/*
 * Finds the first SelectImageController registered in any mode of the switcher and lets the user
 * pick an image through it. It then returns that image, resized and drawn with overlays, as PNG
 * data in a memory stream. It returns null when no such controller exists or when nothing is
 * selected.
 */
using System.IO;
using System.Linq;
using Welsario.Imaging;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.SelectAndExport
{
    public static class SelectAndExportHelper
    {
        /// <summary>
        /// A null width or height falls back to the selected image's own size, so passing both as
        /// null exports the image at its original dimensions.
        /// </summary>
        public static Stream SelectAndGetExportImagePNGStream(int? requestWidth, int? requestHeight)
        {
            // get select controller
            SelectImageController selectImageController =
                ModeSwitcher.Switcher.Modes.SelectMany(w => w.ControllerList.OfType<SelectImageController>())
                    .FirstOrDefault();

            if (selectImageController == null)
            {
                return null;
            }

            // select image
            Image image = selectImageController.SelectImage();

            if (image != null)
            {
                // resize image
                using (var bitmap = ExportController.DestSizeTransformedImage(image,
                                                                              requestWidth ?? image.Width,
                                                                              requestHeight ?? image.Height).ToBitmap(new DrawOverlays()))
                {
                    var stream = new MemoryStream();
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    // Rewinds the stream so callers read the PNG from the start; only the bitmap
                    // is disposed here, so the caller owns the returned stream.
                    stream.Seek(0, SeekOrigin.Begin);
                    return stream;
                }
            }

            return null;
        }
    }
}
