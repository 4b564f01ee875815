/*
 * Tests ImageWnd rendering and coordinate mapping on a real WinForms window, which is why the
 * fixture is marked RequiresSTA. Each test puts a series into a control filling a 200x100 form,
 * then reads screen pixels back with DrawToBitmap. Grey frames pass through the frame's LUT, so
 * expected greys follow from the window/level and from where the frame is fitted. A colour frame
 * is drawn with its own channel values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Image = Welsario.Imaging.Image;

namespace Welsario.Imaging.Windows.Tests
{
    [TestFixture, RequiresSTA]
    public class ImageWndTests
    {
        /// <summary>
        /// 4x4 16-bit frame in a series of its own; every row holds 0, 100, 200, 300
        /// </summary>
        internal static unsafe Image MakeFrame()
        {
            Image frame = new Image(4, 4, PixelFormat.Y2);
            // Each row starts at Pointer plus y times Pitch, so the writes follow the buffer's
            // real row stride.
            using (var scope = DirectImageBufferProxy.GetBufferScope(frame.Data))
            {
                ImageBuffer b = scope.Buffer;
                for (int y = 0; y < 4; y++)
                    for (int x = 0; x < 4; x++)
                        ((ushort*)((byte*)b.Pointer + y * b.Pitch))[x] = (ushort)(x * 100);
            }
            // Constructing the series attaches the frame to it, which is what makes frame.Series
            // usable later. The series object itself is not kept.
            new ImageSeries(frame);
            // Window 255 from 50 to 305: grey = value - 50
            frame.Lut.Params = new LutParams(255, 177.5f);
            return frame;
        }

        /// <summary>
        /// Renders the whole control to a bitmap and returns the red channel at (x, y), asserting
        /// that the pixel is grey.
        /// </summary>
        static int Grey(ImageWnd wnd, int x, int y)
        {
            using (var bmp = new Bitmap(wnd.Width, wnd.Height))
            {
                wnd.DrawToBitmap(bmp, new Rectangle(0, 0, wnd.Width, wnd.Height));
                Color c = bmp.GetPixel(x, y);
                Assert.AreEqual(c.R, c.G);
                Assert.AreEqual(c.R, c.B);
                return c.R;
            }
        }

        /// <summary>
        /// Each test gets a fresh form and control, shown before the test runs and disposed
        /// afterwards.
        /// </summary>
        static void InForm(Action<ImageWnd> test)
        {
            using (var form = new Form { ClientSize = new Size(200, 100) })
            using (var wnd = new ImageWnd { Dock = DockStyle.Fill })
            {
                form.Controls.Add(wnd);
                form.Show();
                test(wnd);
            }
        }

        [Test]
        public void DrawsFrameThroughWindowLevel()
        {
            InForm(wnd =>
            {
                wnd.Series = MakeFrame().Series;
                // The 4x4 frame is fitted as 100x100 in the middle of the 200x100 window
                Assert.AreEqual(0, Grey(wnd, 20, 50));
                // Each image column spans 25 screen pixels from x 50. At 62 the value 0 lies below
                // the window and gives 0. At 87, 100 - 50 gives 50; at 112, 150; at 137, 250. x 20
                // is outside the frame.
                Assert.AreEqual(0, Grey(wnd, 62, 50));
                Assert.AreEqual(50, Grey(wnd, 87, 50));
                Assert.AreEqual(150, Grey(wnd, 112, 50));
                Assert.AreEqual(250, Grey(wnd, 137, 50));

                // Moving the level by 100 redraws the window with every grey 100 lower
                wnd.Frame.Lut.Params = new LutParams(255, 277.5f);
                // With level 277.5 the window starts at 150, so 200 gives 50 and 300 gives 150.
                Assert.AreEqual(50, Grey(wnd, 112, 50));
                Assert.AreEqual(150, Grey(wnd, 137, 50));
            });
        }

        [Test]
        public unsafe void DrawsColourFrameAsItIs()
        {
            Image frame = new Image(1, 1, PixelFormat.BGR);
            using (var scope = DirectImageBufferProxy.GetBufferScope(frame.Data))
            {
                byte* p = (byte*)scope.Buffer.Pointer;
                p[0] = 10; p[1] = 20; p[2] = 30;
            }
            new ImageSeries(frame);
            InForm(wnd =>
            {
                wnd.Series = frame.Series;
                using (var bmp = new Bitmap(wnd.Width, wnd.Height))
                {
                    wnd.DrawToBitmap(bmp, new Rectangle(0, 0, wnd.Width, wnd.Height));
                    // BGR bytes 10, 20, 30 show as R 30, G 20, B 10 at the centre. x 10 lies
                    // outside the fitted frame and is black.
                    Assert.AreEqual(Color.FromArgb(255, 30, 20, 10), bmp.GetPixel(100, 50));
                    Assert.AreEqual(Color.FromArgb(255, 0, 0, 0), bmp.GetPixel(10, 50));
                }
            });
        }

        [Test]
        public unsafe void PrefilteringAveragesReducedPixels()
        {
            // 400x400 frame whose every fourth column is 400, the rest 0, shown 4 pixels to a screen pixel
            Image frame = new Image(400, 400, PixelFormat.Y2);
            using (var scope = DirectImageBufferProxy.GetBufferScope(frame.Data))
            {
                ImageBuffer b = scope.Buffer;
                for (int y = 0; y < 400; y++)
                    for (int x = 0; x < 400; x++)
                        ((ushort*)((byte*)b.Pointer + y * b.Pitch))[x] = (ushort)(x % 4 == 3 ? 400 : 0);
            }
            new ImageSeries(frame);
            frame.Lut.Params = new LutParams(255, 177.5f);
            InForm(wnd =>
            {
                wnd.UsePrefiltering = true;
                wnd.Series = frame.Series;
                // Each screen pixel covers four columns, three at 0 and one at 400. Their mean of
                // 100 maps to grey 50, whereas a single sample would give 0 or 255.
                Assert.AreEqual(50, Grey(wnd, 80, 30));
                Assert.AreEqual(50, Grey(wnd, 121, 77));
            });
        }

        [Test]
        public void ZoomAndPanMapClientToImage()
        {
            InForm(wnd =>
            {
                wnd.Series = MakeFrame().Series;
                wnd.MakeZoom(2, 2);
                wnd.MakeTranslate(0, 0, 10, 0);
                // After zoom 2 and a shift of 10, TransformClientImage must map client (110, 50)
                // to image (2, 2).
                using (Matrix2D m = wnd.TransformClientImage)
                {
                    PointF p = m.TransformPoint(new PointF(110, 50));
                    Assert.AreEqual(2f, p.X, 1e-4);
                    Assert.AreEqual(2f, p.Y, 1e-4);
                }
                // Client x 147.5 lies at image x 2.25: 3/4 of 200 and 1/4 of 300
                Assert.AreEqual(175, Grey(wnd, 147, 50), 1);
            });
        }
    }
}
