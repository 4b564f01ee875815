/*
 * Tests overlay shapes: XML storage of an ellipse and a text box through Save and Load with a
 * StoreCollection, measured results of lines and polygons, and how a rectangle shape follows a
 * Matrix2D. It also covers the native binary overlay drawing. Stored shapes are read into fresh
 * instances, and the element name is the shape's full type name.
 */
using System;
using System.Drawing;
using System.Xml;
using NUnit.Framework;
using Welsario.Framework;
using Welsario.Imaging.Overlay;

namespace Welsario.Imaging.Tests
{
	[TestFixture]
	public class OverlayTests
	{
		[Test]
		public void Ellipse_StoredAndReadBack()
		{
			var shape = new Ellipse { Rectangle = new RectangleF(1, 2, 30, 40), Angle = 15, Color = Color.Red, Complete = true };
			var doc = new XmlDocument();
			XmlElement e = shape.Save(doc, new StoreCollection());
			var back = new Ellipse();
			// Loading into a new Ellipse must restore the Guid, so a loaded shape keeps its
			// identity along with its geometry and colour.
			back.Load(e, new StoreCollection());
			Assert.AreEqual(typeof(Ellipse).FullName, e.Name);
			Assert.AreEqual(shape.Guid, back.Guid);
			Assert.AreEqual(shape.Rectangle, back.Rectangle);
			Assert.AreEqual(15f, back.Angle);
			Assert.AreEqual(Color.Red.ToArgb(), back.Color.ToArgb());
		}

		[Test]
		public void ShapeResults_LengthAndArea()
		{
			var line = new Line { Begin = new PointF(0, 0), End = new PointF(30, 40) };
			// A 30-by-40 line has length 50. CreateResult with an identity matrix and factor 1
			// gives text starting with "L=50 ".
			Assert.AreEqual(50f, line.Length);
			var r = ((IShapeWithResult)line).CreateResult(new Matrix2D(), 1)[0];
			StringAssert.StartsWith("L=50 ", r.Text);
			// A 4x3 rectangle has area 12, and the vector from (1,1) up to (1,5) has angle pi/2.
			Assert.AreEqual(12f, Polygon.GetArea(new[] { new PointF(0, 0), new PointF(4, 0), new PointF(4, 3), new PointF(0, 3) }));
			Assert.AreEqual(Math.PI / 2, Vector.Subtract(new PointF(1, 5), new PointF(1, 1)).Angle, 1e-9);
		}

		[Test]
		public void RectangleArea_TransformKeepsRotationAndScalesHeight()
		{
			var shape = new Ellipse { Rectangle = new RectangleF(0, 0, 10, 4), Angle = 90 };
			var scale = new Matrix2D();
			scale.Scale(2, 2);
			// Scaling by 2 in both axes turns the 10x4 rectangle into 20x8 at origin 0. The 90
			// degree angle is unchanged.
			shape.Transform(scale);
			Assert.AreEqual(90f, shape.Angle, 1e-3);
			Assert.AreEqual(0f, shape.Rectangle.X, 1e-4);
			Assert.AreEqual(0f, shape.Rectangle.Y, 1e-4);
			Assert.AreEqual(20f, shape.Rectangle.Width, 1e-4);
			Assert.AreEqual(8f, shape.Rectangle.Height, 1e-4);
		}

		[Test]
		public void TextBox_DragAndStore()
		{
			var box = new Welsario.Imaging.Overlay.TextBox { Text = "abc", Location = new PointF(5, 5), MetricFontSize = 3 };
			// Drag moves the box by the difference of the two points, (2,1), so (5,5) becomes
			// (7,6). Save and Load must keep the result.
			box.Drag(new PointF(0, 0), new PointF(2, 1));
			XmlElement e = box.Save(new XmlDocument(), new StoreCollection());
			var back = new Welsario.Imaging.Overlay.TextBox();
			back.Load(e, new StoreCollection());
			Assert.AreEqual(new PointF(7, 6), back.Location);
			Assert.AreEqual("abc", back.Text);
			Assert.AreEqual(3f, back.MetricFontSize);
		}
	
		[Test]
		public unsafe void BinaryOverlay_OnlyVisibleBitsDrawnOverWindow()
		{
			using (var bits = new ImageBuffer(3, 1, PixelFormat.Y))
			using (var mask = new ImageBuffer(3, 1, PixelFormat.Y))
			using (var window = new ImageBuffer(3, 1, PixelFormat.BGRA))
			{
				// bits holds a bit set per pixel: pixel 0 has bit 0, pixel 1 has bit 1, pixel 2
				// has none.
				byte* b = (byte*)bits.Pointer.ToPointer();
				b[0] = 1; b[1] = 2; b[2] = 0;
				mask.Initialize(0);
				window.Initialize(0);
				// Overlay bit 0 shown, bit 1 hidden.
				Native.BinaryOverlayBufferDraw.OverlayOROperation(bits, mask, new[] { true, false });
				// Only pixels whose bits are shown reach mask, and DrawOR paints only those in
				// white, so only pixel 0 reads 255.
				Native.BinaryOverlayBufferDraw.DrawOR(mask, window, Color.White);
				Assert.AreEqual(255, window.GetValue(0, 0, ColorComponent.Y));
				Assert.AreEqual(0, window.GetValue(1, 0, ColorComponent.Y));
				Assert.AreEqual(0, window.GetValue(2, 0, ColorComponent.Y));
			}
		}
	}
}
