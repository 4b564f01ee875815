/*
 * Checks the overlay text built over images. One test writes a 2x2 CT image to a temporary file,
 * loads it as a series and looks for the patient in the top-left box and the modality and time in
 * the top-right box. Another puts a TransformController on a test window and reads the bottom-left
 * text before and after one zoom step. The last runs a script-defined overlay class through
 * OverlayInterpreter and then disposes the interpreter.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Welsario.MultiVox.BaseControllers.OverlayController2;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	/// <summary>
	/// The corner text the default overlay script writes over an image.
	/// </summary>
	[TestFixture, RequiresSTA]
	public class OverlayCornersTest
	{
		/// <summary>
		/// A series read from a DICOM file names its patient top left and its study, with its time,
		/// top right.
		/// </summary>
		[Test]
		public void FileSeriesShowsItsPatientTopLeft()
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, "1.2.643.18619941.20.1.1"));
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "CT"));
			ds.Add(new DicomElement(0x00080020, DicomLib.VR.DA, new DateTime(2026, 12, 1)));
			// The time 10:10:10 set here is the text the top-right assertion looks for.
			ds.Add(new DicomElement(0x00080030, DicomLib.VR.TM, new TimeSpan(10, 10, 10)));
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Doe^John"));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P001"));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, "1.2.643.18619941.20.1"));
			var pixels = new MemBuffer(4);
			Marshal.Copy(new byte[] { 0, 50, 100, 150 }, 0, pixels.Pointer, 4);
			var pixelModule = new ImagePixelModule { SamplesPerPixel = 1, PhotometricInterpretation = "MONOCHROME2", Rows = 2, Columns = 2, BitsAllocated = 8, BitsStored = 8, HighBit = 7, PixelRepresentation = 0 };
			pixelModule.PixelData = new[] { new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.ExplicitVRLittleEndian, pixels, 1) };
			pixelModule.UpdateDataSet(ds);
			string file = Path.Combine(Path.GetTempPath(), "OverlayCornersTest" + Guid.NewGuid().ToString("N"));
			try
			{
				using (var stream = File.Create(file))
				using (var writer = new DicomFileWriter(stream))
					writer.Write(ds);
				// The file is loaded synchronously, so series[0] is ready on the next line.
				ImageSeries series = LocalCacheHelper.LoadDicomFileSync(file);

				// One box per corner is expected; Single below fails on a missing or repeated
				// position.
				var boxes = OverlayManager.GetTextRetrieve().GetOverlayText(series[0]);

				string topLeft = boxes.Single(b => b.Position == OverlayBoxPosition.TopLeft).BoxText;
				StringAssert.Contains("Doe", topLeft);
				StringAssert.Contains("P001", topLeft);
				string topRight = boxes.Single(b => b.Position == OverlayBoxPosition.TopRight).BoxText;
				StringAssert.Contains("CT", topRight);
				StringAssert.Contains("10:10:10", topRight);
			}
			finally
			{
				// This runs even when loading or an assertion fails, so the temporary file is
				// removed either way.
				File.Delete(file);
			}
		}

		/// <summary>
		/// A zoom of the window (as the menu or a Z drag makes it) shows in the zoom text.
		/// </summary>
		[Test]
		public void ZoomTextFollowsTheWindowZoom()
		{
			ControllersOnWindowTest.InWindow(wnd =>
			{
				// The cast expects the window's overlay element to be an OverlayElement2.
				var element = (OverlayElement2)OverlayManager.GetWindowElement(wnd);
				var transform = new TransformController(false);
				transform.Add(wnd);
				try
				{
					// The data provider is a private field, read by reflection so the test builds
					// the same overlay data the element uses.
					var provider = (IOverlayDataProvider)typeof(OverlayElement2)
						.GetField("overlayDataProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(element);
					Func<string> text = () => element.Interpreter.GetLeftBottomText(
						provider.GetOverlayData(wnd.Frame, new EmptyDrawParametersProvider(), Point.Empty, wnd.Size, null));
					// The zoom reads 25.00 before any change. One ZoomIn gives 31.25, a factor of
					// 1.25.
					StringAssert.Contains("Zoom: 25.00", text());

					transform.ZoomIn();

					StringAssert.Contains("Zoom: 31.25", text());
				}
				finally
				{
					// Both are disposed even when an assertion fails, so neither stays hooked to
					// the window after the test.
					transform.Dispose();
					element.Dispose();
				}
			});
		}

		/// <summary>
		/// An overlay class that defines no Dispose is left alone when its interpreter is
		/// disposed.
		/// </summary>
		[Test]
		public void OverlayClassWithoutDisposeIsDisposed()
		{
			// The script's class defines the four box-text methods and Draw, but no Dispose.
			var script = new OverlayScript
			{
				OverlayClassName = "NoDisposeOverlay",
				Modules = new[]
				{
					new OverlayModule
					{
						ModuleName = "NoDisposeOverlay",
						Source = "class NoDisposeOverlay(object):\n" +
							"    def GetLeftTopBoxText(self, data):\n        return 'left top'\n" +
							"    def GetRightTopBoxText(self, data):\n        return ''\n" +
							"    def GetLeftBottomBoxText(self, data):\n        return ''\n" +
							"    def GetRightBottomBoxText(self, data):\n        return ''\n" +
							"    def Draw(self, data):\n        pass\n"
					}
				}
			};
			var interpreter = new OverlayInterpreter(new OverlayScriptEngine(), script);
			// This shows the class was loaded and run before disposal is tried. Null is passed as
			// the data because the script's method never reads it.
			Assert.AreEqual("left top", interpreter.GetLeftTopText(null));

			// Passes only if Dispose returns without an exception.
			Assert.DoesNotThrow(interpreter.Dispose);
		}
	}
}
