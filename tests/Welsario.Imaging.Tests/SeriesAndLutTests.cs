/*
 * Tests ImageSeries ordering and events, and saving a series to XML with its pixels in a
 * BinaryBox. It also covers window/level look-up tables, LutParams and image export with the LUT
 * applied. Frames come from a helper that fills a 4x2 8-bit image with one value, so a frame's
 * first pixel tells which frame it is.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using NUnit.Framework;
using Welsario.Framework;
using Welsario.Imaging;

namespace Welsario.Imaging.Tests
{
	[TestFixture]
	public class SeriesAndLutTests
	{
		static Image Frame(byte value)
		{
			var image = new Image(4, 2, PixelFormat.Y);
			((ImageBuffer)image.Data).Initialize(value);
			return image;
		}

		[Test]
		public void Series_FramesOrderAndEvents()
		{
			var series = new ImageSeries(new[] { Frame(1), Frame(2), Frame(3) });
			int added = 0;
			series.FrameAdded += (s, e) => added++;
			var extra = Frame(4);
			// Add raises FrameAdded once, sets the frame's Series and gives it the next index, 3.
			// CenterFrame of four frames is the one at index 2, whose value is 3.
			series.Add(extra);
			Assert.AreEqual(1, added);
			Assert.AreSame(series, extra.Series);
			Assert.AreEqual(3, extra.FrameIndex);
			Assert.AreEqual(3, series.CenterFrame.Data.GetValue(0, 0, ColorComponent.Y));
			// With false, SwapImages swaps positions but keeps the FrameIndex values, so position
			// 3 still says 0 until SetFrameIndices renumbers it.
			series.SwapImages(series[0], extra, false);
			Assert.AreEqual(0, series[3].FrameIndex);
			series.SetFrameIndices();
			Assert.AreEqual(3, series[3].FrameIndex);
			Assert.AreEqual(4, series[0].Data.GetValue(0, 0, ColorComponent.Y));
		}

		[Test]
		public void Series_SaveLoadKeepsGeometryAndPixels()
		{
			var image = Frame(7);
			((ImageBuffer)image.Data).SetBitPlane(7, true, new Point(1, 1), new Size(1, 1));
			image.Scale = new SizeF(0.5f, 0.25f);
			var t = new Matrix2D();
			t.Rotate(90);
			image.Transform = t;
			var series = new ImageSeries(image);
			var doc = new XmlDocument();
			var stream = new MemoryStream();
			var col = new StoreCollection();
			// Save writes the pixels into a write-mode box and returns the XML element. Load needs
			// a read-mode box over those bytes in the same collection.
			col.Box = new BinaryBox(BinaryBox.BinaryBoxMode.Write, stream);
			var element = series.Save(doc, col, null);

			col.Box = new BinaryBox(BinaryBox.BinaryBoxMode.Read, new MemoryStream(stream.ToArray()));
			var loaded = ImageSeries.Load(element, col, null);
			var frame = loaded.CenterFrame;
			Assert.AreEqual(series.Guid, loaded.Guid);
			// MetricSize is pixel size times Scale: 4 times 0.5 by 2 times 0.25 gives 2 by 0.5.
			Assert.AreEqual(new SizeF(2f, 0.5f), frame.MetricSize);
			Assert.AreEqual(image.Transform, frame.Transform);
			Assert.AreEqual(7, frame.Data.GetValue(0, 0, ColorComponent.Y));
			Assert.AreEqual(135, frame.Data.GetValue(1, 1, ColorComponent.Y));
		}

		[Test]
		public void Lut_WindowLevelMapsWindowEdges()
		{
			var image = Frame(0);
			// LutParams(100, 150) is width 100 around level 150, a window from 100 to 200. Values
			// at or below 100 map to 0, values at or above 200 to 255, and 150 to about 127.
			// Offset shifts a value to its table index.
			image.Lut.Params = new LutParams(100, 150);
			var lut = image.Lut.ToLut(255);
			Assert.AreEqual(0u, lut[100 + lut.Offset] & 0xFF);
			Assert.AreEqual(0u, lut[10 + lut.Offset] & 0xFF);
			Assert.AreEqual(255u, lut[200 + lut.Offset] & 0xFF);
			Assert.AreEqual(255u, lut[250 + lut.Offset] & 0xFF);
			Assert.AreEqual(127u, lut[150 + lut.Offset] & 0xFF, 1);
		}

		[Test]
		public void Image_ExportAppliesLut()
		{
			// Every pixel is 200, the top of the window, so the exported PNG must read back as
			// BGRA with green 255.
			var image = Frame(200);
			image.Lut.Params = new LutParams(100, 150);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
			try
			{
				image.ToFile(file, (DrawOverlays)null);
				using (var back = Image.FromFile(file))
				{
					Assert.AreEqual(PixelFormat.BGRA, back.Format);
					Assert.AreEqual(255, back.Data.GetValue(3, 1, ColorComponent.G));
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Test]
		public void LutParams_LeftRightAndAttributes()
		{
			// Left -100 and right 300 give width 400 and level 100, the midpoint.
			var p = LutParams.FromLeftRight(-100, 300);
			Assert.AreEqual(400f, p.Width);
			Assert.AreEqual(100f, p.Level);
			var e = new XmlDocument().CreateElement("Lut");
			p.Shape = LutShape.SShape;
			// SaveToAttributes writes onto the element, and Load rebuilds the params, including
			// the S shape.
			LutParams.SaveToAttributes(e, p);
			var back = LutParams.Load(e);
			Assert.AreEqual(-100f, back.Left);
			Assert.AreEqual(LutShape.SShape, back.Shape);
		}
	}
}
