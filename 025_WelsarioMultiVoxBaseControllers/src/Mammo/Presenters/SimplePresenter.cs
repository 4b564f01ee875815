/*
 * Registers two overlay masks with the presenter base and draws each into a bitmap through native
 * routines. The Calcifications plane is paired with SpotsMethod and the CalcificationClusters
 * plane with ColorsMethod. Each visibility check reads the ViewParameters flag when it is called,
 * so later changes to view take effect without re-registering.
 */
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using Welsario.MultiVox.BaseControllers.Mammo.Containers;
using Welsario.MultiVox.BaseControllers.Mammo.HealperControls.Presenters;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.BaseControllers.Mammo.Presenters
{
    internal class SimplePresenter : ViewPresenterBase
    {
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void GenerateSpotsBitmap(int width, int height,
                                                       IntPtr segmRes, int segmPitch,
                                                       IntPtr bmp, int bmpPitch,
                                                       int spotsColor, int prespotsColor, int shadowColor);

        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void GenerateColorBitmap(int width, int height,
                                                       IntPtr maskRes, int maskPitch,
                                                       IntPtr bmp, int bmpPitch,
                                                       int blackColor, int whiteColor);
        public SimplePresenter(ViewParameters view)
        {
            // The full-size spots plane uses unscaled presentation. The downscaled clusters plane
            // below does not.
            AddMask(new MaskInfo
            {
                MaskPlaneType = PlaneType.Calcifications,
                Method = SpotsMethod,
                IsVisible = () => view.ViewSpots,
                UseUnscalePresentation = true
            });
            AddMask(new MaskInfo
            {
                MaskPlaneType = PlaneType.CalcificationClusters,
                Method = ColorsMethod,
                IsVisible = () => view.ViewColorMask,
                UseUnscalePresentation = false
            });
        }

        /// <summary>
        /// blackColor has alpha 0, so it is fully transparent yellow, and whiteColor is red at
        /// alpha 70 of 255. The mask's width, height and pitch are passed, while the bitmap
        /// supplies only Scan0 and Stride as the write target.
        /// </summary>
        private void ColorsMethod(ImageBuffer colorMask, Bitmap bitmap, BitmapData bitmapData)
        {
            int blackColor = Color.FromArgb(0, 255, 255, 0).ToArgb(); // Yellow
            int whiteColor = Color.FromArgb(70, 255, 0, 0).ToArgb(); // Red
            GenerateColorBitmap(colorMask.Width, colorMask.Height,
                                colorMask.Pointer, colorMask.Pitch,
                                bitmapData.Scan0, bitmapData.Stride,
                                blackColor, whiteColor);
        }

        /// <summary>
        /// Spots are drawn in opaque red, prespots in blue and shadow in black. The dimensions come
        /// from the mask, not from the bitmap.
        /// </summary>
        private void SpotsMethod(ImageBuffer spotsMask, Bitmap bitmap, BitmapData bitmapData)
        {
            GenerateSpotsBitmap(spotsMask.Width, spotsMask.Height,
                                spotsMask.Pointer, spotsMask.Pitch,
                                bitmapData.Scan0, bitmapData.Stride,
                                Color.Red.ToArgb(), Color.Blue.ToArgb(), Color.Black.ToArgb());
        }
    }
}
