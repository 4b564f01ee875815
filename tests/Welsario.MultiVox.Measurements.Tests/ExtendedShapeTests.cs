using System.Drawing;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.ExtendedMeasurements;

namespace Welsario.MultiVox.Measurements.Tests
{
    [TestFixture]
    public class ExtendedShapeTests
    {
        static T TwoLines<T>(PointF a0, PointF a1, PointF b0, PointF b1) where T : Polyline, new()
        {
            var s = new T();
            s.Vertices.Add(a0);
            s.Vertices.Add(a1);
            s.Vertices.Add(b0);
            s.Vertices.Add(b1);
            return s;
        }

        static string Result(IShapeWithResult shape)
        {
            ShapeResult[] r = shape.CreateResult(new Matrix2D(), 1);
            return r.Length == 0 ? null : r[0].Text;
        }

        [Test]
        public void AngleBetweenTwoLines()
        {
            // A horizontal line and one rising at 60 degrees
            var shape = TwoLines<Angle2LinesShape>(new PointF(0, 0), new PointF(10, 0),
                new PointF(0, 0), new PointF(5, 8.660254f));
            Assert.AreEqual(60.0, shape.AngleValue * 180 / System.Math.PI, 0.01);
            Assert.AreEqual("60°", Result(shape));

            // The label waits for the second line
            shape.Vertices.RemoveAt(3);
            Assert.IsNull(Result(shape));
        }

        [Test]
        public void LinesRatioInPercent()
        {
            var shape = TwoLines<Lines2DLengthShape>(new PointF(0, 0), new PointF(30, 0),
                new PointF(0, 5), new PointF(0, 45));
            Assert.AreEqual("R:75%", Result(shape));

            // A second line of zero length gives no ratio
            shape.Vertices[3] = shape.Vertices[2];
            Assert.IsNull(shape.RatioValue);
            Assert.IsNull(Result(shape));
        }

        [Test]
        public void TwoLinesAreNotJoinedInOutline()
        {
            // Vertical lines at x=10 and x=30 across a 40x40 area; (20,20) lies between them
            var shape = new VLinesShape { BasePoint = new PointF(10, 0), BaseVector = new Vector(1, 0) };
            shape.SetSecondLinePoint(new PointF(30, 0));
            var bounds = new RectangleF(0, 0, 40, 40);
            Assert.IsTrue(shape.Contains(new PointF(10, 20), new Matrix2D(), bounds));
            Assert.IsFalse(shape.Contains(new PointF(20, 20), new Matrix2D(), bounds));
            // Near a line, between the two, a drag still moves both
            Assert.IsTrue(shape.InteriorContains(new PointF(12, 20), new Matrix2D(), bounds));
        }
    }
}
