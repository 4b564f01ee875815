/*
 * Registers two masks for grayscale display. Calcification spots are drawn at pixel size, and the
 * cluster mask is stretched over the frame. Each one is shown while its ViewParameters flag is
 * set. Both fill delegates pass the mask buffer's pointer and pitch, plus the locked bitmap's
 * Scan0 and stride, to native routines.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using System.Runtime.InteropServices;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Mammo.HealperControls.Presenters;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.Mammo.Presenters
{
    class BlackWhitePresenter : ViewPresenterBase
    {
        /// <summary>
        /// Width and height come from the mask buffer, which is safe because the base class sizes
        /// the bitmap to match the buffer before filling.
        /// </summary>
        [DllImport("Welsario.Native.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern void GenerateSpotsBitmap(int width, int height, IntPtr segmRes, int segmPitch, IntPtr bmp, int bmpPitch, int spotsColor, int prespotsColor, int shadowColor);

        [DllImport("Welsario.Native.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern void GenerateWBBitmap(int width, int height,
            IntPtr maskRes, int maskPitch,
            IntPtr bmp, int bmpPitch,
            [In, MarshalAs(UnmanagedType.LPArray)] int[] thresholds,
            [In, MarshalAs(UnmanagedType.LPArray)] int[] threshColors,
            int blackColor, int numThresh);

        public BlackWhitePresenter(ViewParameters view)
        {
            // The visibility lambdas read the shared view flags at each paint, so toggling a flag
            // needs only a repaint.
            AddMask(new MaskInfo()
            {
                MaskPlaneType = PlaneType.Calcifications,
                Method = SpotsMethod,
                IsVisible = () => view.ViewSpots,
                UseUnscalePresentation = true
            });

            AddMask(new MaskInfo()
            {
                MaskPlaneType = PlaneType.CalcificationClusters,
                Method = ColorsMethod,
                IsVisible = () => view.ViewColorMask,
                UseUnscalePresentation = false
            });
        }

        private void ColorsMethod(ImageBuffer colorMask, Bitmap bitmap, BitmapData bitmapData)
        {
            // The threshold and color arrays are passed with thresholds.Length as the count, so
            // both arrays must keep the same length.
            int[] thresholds = { 0x40, 0x80, 0xc0 };
            int[] threshColors = {
                                     Color.FromArgb(0xff, 0x80, 0x80, 0x80).ToArgb(),
                                     Color.FromArgb(0xff, 0xc0, 0xc0, 0xc0).ToArgb(),
                                     Color.FromArgb(0xff, 0xff, 0xff, 0xff).ToArgb(),
                                 };

            GenerateWBBitmap(
                colorMask.Width, colorMask.Height,
                colorMask.Pointer, colorMask.Pitch,
                bitmapData.Scan0, bitmapData.Stride,
                thresholds,
                threshColors,
                Color.Black.ToArgb(), thresholds.Length);
        }

        private void SpotsMethod(ImageBuffer spotsMask, Bitmap bitmap, BitmapData bitmapData)
        {
            // Spots and shadow are both drawn black, and pre-spots light gray.
            GenerateSpotsBitmap(spotsMask.Width, spotsMask.Height,
                spotsMask.Pointer, spotsMask.Pitch,
                bitmapData.Scan0, bitmapData.Stride,
                Color.Black.ToArgb(), Color.LightGray.ToArgb(), Color.Black.ToArgb());
        }
    }
}
