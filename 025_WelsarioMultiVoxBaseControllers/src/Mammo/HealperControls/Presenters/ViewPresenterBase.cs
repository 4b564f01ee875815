/*
 * Keeps one cached 32-bit ARGB bitmap for each registered mask and draws these bitmaps over an
 * image window. Subclasses register masks with AddMask. UpdateState matches each incoming plane
 * buffer to a mask by plane type, keeps or recreates that mask's bitmap so it matches the buffer's
 * size, locks it for writing and passes buffer, bitmap and locked data to the mask's fill
 * delegate. PresentMask then draws each filled, visible bitmap through the window's
 * image-to-client transform, and Dispose releases the bitmaps and forgets the masks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using System.Windows.Forms;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace Welsario.MultiVox.BaseControllers.Mammo.HealperControls.Presenters
{
    public class ViewPresenterBase : IMaskPresenter, IDisposable
    {
        public delegate void Method(ImageBuffer buffer, Bitmap bitmap, BitmapData bitmapData);

        /// <summary>
        /// Holds one bitmap per registered mask; the value stays null until UpdateState first
        /// receives that mask's plane, and PresentMask skips null entries.
        /// </summary>
        private Dictionary<MaskInfo, Bitmap> bitmaps = new Dictionary<MaskInfo, Bitmap>();
        private List<MaskInfo> maskInfos = new List<MaskInfo>();

        protected void AddMask(MaskInfo info)
        {
            maskInfos.Add(info);
            // The null entry lets UpdateState and PresentMask index the dictionary without a
            // missing-key error; adding the same MaskInfo again lists it twice and resets its
            // bitmap to null.
            bitmaps[info] = null;
        }

        public void UpdateState(Dictionary<PlaneType, ImageBuffer> buffers)
        {
            if (buffers == null)
                return;
            foreach (PlaneType planeType in buffers.Keys)
            {
                // Only the first mask with a matching plane type is refreshed; planes with no
                // registered mask are ignored.
                var maskInfo = maskInfos.FirstOrDefault(w => w.MaskPlaneType == planeType);
                if (maskInfo != null)
                    bitmaps[maskInfo] = UpdateBitmap(buffers[planeType], bitmaps[maskInfo], maskInfo.Method);
            }
        }

        static Bitmap UpdateBitmap(ImageBuffer buffer, Bitmap bitmap, Method method)
        {
            // The bitmap is resized before locking, so the fill delegate always gets a bitmap as
            // large as the buffer.
            bitmap = UpdateBitmapIfNeeded(bitmap, buffer);

            var bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                                                    ImageLockMode.WriteOnly, bitmap.PixelFormat);
            method(buffer, bitmap, bitmapData);
            bitmap.UnlockBits(bitmapData);

            return bitmap;
        }

        public void PresentMask(ImageWnd window, Graphics gr)
        {
            foreach (var maskInfo in maskInfos)
            {
                if (bitmaps[maskInfo] != null && maskInfo.IsVisible())
                {
                    Present(bitmaps[maskInfo], window, gr, maskInfo.UseUnscalePresentation);
                }
            }
        }

        private static bool ValidateBitmap(Bitmap bmp, ImageBuffer mask)
        {
            if (bmp == null)
                return false;
            // Bitmaps are compared by size, so a 512x512 bitmap given a 1024x1024 buffer fails and
            // is replaced.
            return bmp.Size == mask.Size;
        }

        private static Bitmap UpdateBitmapIfNeeded(Bitmap oldBitmap, ImageBuffer mask)
        {
            if (ValidateBitmap(oldBitmap, mask))
                return oldBitmap;
            else
            {
                // The old bitmap is disposed here because the caller stores only the returned
                // bitmap.
                if (oldBitmap != null)
                    oldBitmap.Dispose();
                return new Bitmap(mask.Width, mask.Height, PixelFormat.Format32bppArgb);
            }
        }

        private static void Present(Bitmap bmp, ImageWnd window, Graphics gr, bool useUnscaled)
        {
            // The container saves the Graphics state and EndContainer restores it, so the
            // transform set below does not leak into later overlay drawing.
            var gState = gr.BeginContainer();
            var xf = window.TransformImageClient.Elements;
            gr.Transform = new Matrix(xf[0], xf[1], xf[2], xf[3], xf[4], xf[5]);

            // Unscaled drawing uses the bitmap's own pixel size in image coordinates; otherwise
            // the bitmap is stretched over the frame's width and height.
            if (useUnscaled)
            {
                gr.DrawImageUnscaled(bmp, 0, 0);
            }
            else
            {
                gr.DrawImage(bmp, 0, 0, window.Frame.Width, window.Frame.Height);
            }

            gr.EndContainer(gState);
        }

        public void Dispose()
        {
            foreach (var b in bitmaps.Where(w => w.Value != null))
                b.Value.Dispose();
            bitmaps.Clear();
            maskInfos.Clear();
        }

        /// <summary>
        /// Describes one mask: the plane it draws, a visibility test run at each paint, the
        /// delegate that fills its bitmap, and whether it is drawn unscaled.
        /// </summary>
        public class MaskInfo
        {
            public PlaneType MaskPlaneType;
            public Func<bool> IsVisible;
            public Method Method;
            public bool UseUnscalePresentation;
        }
    }
}
