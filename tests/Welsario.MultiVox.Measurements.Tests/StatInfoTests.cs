using System;
using System.Drawing;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Image = Welsario.Imaging.Image;
using Rectangle = Welsario.Imaging.Overlay.Rectangle;

namespace Welsario.MultiVox.Measurements.Tests
{
    [TestFixture]
    public class StatInfoTests
    {
        /// <summary>
        /// 4x4 frame of 0.5 mm pixels, stored value 10x + y, modality value 2v - 5
        /// </summary>
        static Image Frame()
        {
            var frame = new Image(4, 4, PixelFormat.Y);
            for (int x = 0; x < 4; x++)
                ((ImageBuffer)frame.Data).SetColumnY(new float[] { 10 * x, 10 * x + 1, 10 * x + 2, 10 * x + 3 }, x);
            frame.Scale = new SizeF(0.5f, 0.5f);
            frame.Lut.ModalityLut = new ModalityLut(-5f, 2f);
            return frame;
        }

        [Test]
        public void AverageAndDispersionInAreaAndAlongLine()
        {
            Image frame = Frame();
            // 1x1 mm: pixels 0..2 both ways, border included; stored mean 11, variance 100*2/3 + 2/3
            var rect = new Rectangle { Rectangle = new RectangleF(0, 0, 1, 1) };
            StatInfo info = StatInfoCalc.CalcStatInfo(frame, rect, true, true);
            Assert.AreEqual(2 * 11 - 5, info.Average.Value, 1e-3);
            // The offset -5 does not change the spread and the factor 2 doubles it, so the
            // expected value is 2 times the square root of 202/3, which is a standard deviation.
            Assert.AreEqual(2 * System.Math.Sqrt(202.0 / 3), info.Dispersion.Value, 1e-3);

            // Pixels (0,0) to (3,0): stored 0, 10, 20, 30
            var line = new Line { Begin = new PointF(0, 0), End = new PointF(1.5f, 0) };
            info = StatInfoCalc.CalcStatInfo(frame, line, true, false);
            // The stored mean (0+10+20+30)/4 = 15 gives 2·15 - 5 = 25; with false as the last
            // argument, no dispersion is expected.
            Assert.AreEqual(2 * 15 - 5, info.Average.Value, 1e-3);
            Assert.IsNull(info.Dispersion);

            // Reaching past the last pixel gives no values
            rect.Rectangle = new RectangleF(1, 1, 1, 1);
            info = StatInfoCalc.CalcStatInfo(frame, rect, true, true);
            Assert.IsNull(info.Average);
            Assert.IsNull(info.Dispersion);
        }
    }
}
