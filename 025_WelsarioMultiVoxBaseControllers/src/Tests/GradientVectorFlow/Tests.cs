/*
 * Two NUnit tests run native image routines on float buffers. CheckIt zero-fills a 32x32 source
 * stored at double width, passes it with an equally sized result buffer to a native call, and
 * reads one float of the result back through a pointer. Display loads an MR series from local
 * storage and runs one frame through the modality LUT. It then builds a double-width offsets
 * buffer with Builder.BuildFromSY2, splits that buffer into dx and dy planes, and computes their
 * magnitude. The static Display helper shows the magnitude beside the source frame.
 */
using System.Linq;
using Welsario.Imaging;
using Welsario.Imaging.Native;
using Welsario.MultiVox.BaseControllers.Snakes.GradientVectorFlow;
using Welsario.MultiVox.Base.LocalDB;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.GradientVectorFlow
{
    using Welsario.MultiVox.BaseControllers.Snakes.Base;

    [TestFixture]
    class Tests
    {
        [Test]
        unsafe public void CheckIt()
        {
            var width = 32;
            var height = 32;
            // Width is doubled, as for the offsets buffer in Display, so 32 logical columns span
            // 64 YF values per row.
            using (var src = new ImageBuffer(width * 2, height, PixelFormat.YF))
            {
                using (var result = new ImageBuffer(width * 2, height, PixelFormat.YF))
                {
                    // Zero-fill the source so the native call gets defined input.
                    src.Initialize((byte)0);
                    var srcPtr = (float*)src.Pointer.ToPointer();
                    UnsafeNativeMethods.Image2D_GradientVectorFlow_VecYF(
                        src.ToNative(), 
                        result.ToNative(), 
                        10, 10);
                    var resultPtr = (float*)result.Pointer.ToPointer();
                    // With src.Width equal to 64, this reads the float 65 elements from the start
                    // of the result buffer.
                    var d = resultPtr[src.Width + 1];
                }
            }
        }

        [Test]
        [NUnit.Framework.RequiresSTA]
        public void Display()
        {
            using (new Base.MVoxTestContextHelper())
            {
                ImageSeriesList.Default.Clear();
                var crdicoms = Storage.ItemsForPatient(TestConsts.MR_HeartF).ToArray();
                Storage.UpdateAddedDateStateForItems(crdicoms);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(crdicoms.Select(w => w.FilePath).ToArray()));
                // Only single-component MR series with more than ten frames qualify. First throws
                // if none were loaded, and [3] takes the fourth frame of the first match.
                var series = ImageSeriesList.Default.Where(w => w.InfoEx.Modality == "MR" && w.CenterFrame.Format.Components == 1 && w.Count > 10).ToArray();
                var frame = series.First()[3];
                using (var src = new ImageBuffer(frame.Width, frame.Height, PixelFormat.sY2))
                {
                    // ApplyLut writes the frame's values into the sY2 buffer, which is the format
                    // BuildFromSY2 takes.
                    NativeModalityLut.ApplyLut(frame, src);
                    using (var offsets = new ImageBuffer(frame.Width*2, frame.Height, PixelFormat.YF))
                    {
                        var sigma = 0.3;
                        Builder.BuildFromSY2(src, offsets, sigma, 150, 50f, 250f);
                        using (var dx = new ImageBuffer(src.Width, src.Height, PixelFormat.YF))
                        {
                            using (var dy = new ImageBuffer(src.Width, src.Height, PixelFormat.YF))
                            {
                                using (var magnitude = new ImageBuffer(src.Width, src.Height, PixelFormat.YF))
                                {
                                    // The offsets buffer is twice the source width, and unpacking
                                    // splits it into dx and dy planes of the source size, which
                                    // Magnitude_YF then combines per pixel.
                                    Gradients.UnpackTo_YFXY(offsets, dx, dy);
                                    Gradients.Magnitude_YF(magnitude, dx, dy);
                                    // Scale 1000 and a LUT window from 0 to 1000 are passed for
                                    // showing the float magnitudes as sY2.
                                    Display(frame, magnitude, 1000, 0f, 1000f);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the float image to sY2 with the given scale and wraps it in an Image whose LUT
        /// window runs from left to right. It then shows that image beside frame. The sY2 buffer is
        /// disposed when the using block ends after Show1x2.
        /// </summary>
        static internal void Display(Image frame, ImageBuffer yF, float scale = 1f, float left = 0f, float right = 256f)
        {
            using (var sy2Change = new ImageBuffer(yF.Width, yF.Height, PixelFormat.sY2))
            {
                ImageBufferConvertYF.Convert(yF.ToNative(), sy2Change.ToNative(), scale);
                var image = new Image(sy2Change);
                image.Lut.Params = LutParams.FromLeftRight(left, right);
                new ImageSeries(image);
                TestImageForm.Show1x2(frame, image);
            }
        }
    }
}
