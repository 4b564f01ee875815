/*
 * Round-trips images through the DICOM writer and reader in a temporary folder. Write wraps a
 * generated buffer in an Image with a fixed scale and window, exports it as a one-image series
 * through ExportContext, whose header comes from Header, and returns the single file written. The
 * tests then read that file back through the file-backed store, a parsed data set or a path, and
 * compare raw bytes via Pixels and Bytes. SetUp must run first because Write puts files into dir,
 * and TearDown removes dir with everything in it. Two tests build data sets by hand instead, to
 * cover RLE and a refused syntax.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NUnit.Framework;
using Welsario.Codecs;
using Welsario.Codecs.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Image = Welsario.Imaging.Image;

namespace Welsario.Dicom.Imaging.Tests
{
	[TestFixture]
	public class DicomImageReadWriteTest
	{
		// What the program's export context supplies: the header of each image; modules are taken from it.
		class ExportContext : IDicomExportContext
		{
			/// <summary>
			/// Set per test and handed back as PreferedTransferSyntax; Write gets null in two tests
			/// and the JPEG lossless UID in one.
			/// </summary>
			public string TransferSyntax;
			public bool FillDicomModule(GenericImageIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image) { return false; }
			/// <summary>
			/// Every image gets the header of instance 1, plus the window level as (0028,1050) and
			/// the width as (0028,1051) taken from its LUT; the first test finds 40 and 400 there
			/// after reading back.
			/// </summary>
			public DicomDataSet GetDicomDataSet(Image image)
			{
				var ds = Header(1);
				ds.Add(new DicomElement(0x00281050, DicomLib.VR.DS, new double[] { image.Lut.Params.Level }));
				ds.Add(new DicomElement(0x00281051, DicomLib.VR.DS, new double[] { image.Lut.Params.Width }));
				return ds;
			}
			public IProgress IProgress { get { return progress; } }
			readonly IProgress progress = new NullProgress();
			public bool ForceTransferSyntaxConversion { get { return false; } }
			public ImageEncoderParameters EncoderParameters { get { return null; } }
			public string PreferedTransferSyntax { get { return TransferSyntax; } }
			public bool TrySecondaryCaptureOnError { get { return false; } }
			public bool ForceToSecondaryCapture { get { return false; } }
			public bool UseMultiFrameSecondaryCapture { get { return false; } }
		}

		/// <summary>
		/// Opens each path read-only for DicomImageReader.GetStoreImages.
		/// </summary>
		class FileStreams : IReadonlyStreamFactory
		{
			public Stream CreateStream(string filePath) { return File.OpenRead(filePath); }
		}

		string dir;

		/// <summary>
		/// Each test gets its own folder under temp with a GUID in its name, so files from
		/// different tests never meet.
		/// </summary>
		[SetUp]
		public void SetUp() { dir = Path.Combine(Path.GetTempPath(), "dcmimg" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(dir); }

		[TearDown]
		public void TearDown() { Directory.Delete(dir, true); }

		/// <summary>
		/// The instance number is appended to the SOP instance UID and also stored as the instance
		/// number, so Header(2) gives a UID ending in .1.1.2 while the study and series UIDs stay
		/// fixed.
		/// </summary>
		static DicomDataSet Header(int instance)
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, "1.2.643.18619941.4.1.1." + instance));
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "OT"));
			ds.Add(new DicomElement(0x00080064, DicomLib.VR.CS, "WSD"));
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Test^Patient"));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P-1"));
			ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, "1.2.643.18619941.4.1"));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, "1.2.643.18619941.4.1.1"));
			ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, instance));
			return ds;
		}

		/// <summary>
		/// value receives each byte offset from 0 to buffer.Length - 1, not a pixel index, and its
		/// results are copied into the unmanaged memory at buffer.Pointer.
		/// </summary>
		static ImageBuffer Buffer(int width, int height, PixelFormat format, Func<int, byte> value)
		{
			var buffer = new ImageBuffer(width, height, format);
			Marshal.Copy(Enumerable.Range(0, buffer.Length).Select(value).ToArray(), 0, buffer.Pointer, buffer.Length);
			return buffer;
		}

		/// <summary>
		/// Copies the unmanaged bytes into an array so NUnit can compare two buffers element by
		/// element.
		/// </summary>
		static byte[] Bytes(ImageBuffer buffer)
		{
			var bytes = new byte[buffer.Length];
			Marshal.Copy(buffer.Pointer, bytes, 0, bytes.Length);
			return bytes;
		}

		/// <summary>
		/// Scale 0.25 by 0.5 and LutParams(400, 40) are read back in the first test as width 400
		/// and level 40; files[0] holds the files of the only series, and Single fails unless
		/// exactly one file was written.
		/// </summary>
		FileInfo Write(ImageBuffer buffer, string transferSyntax)
		{
			var image = new Image(buffer);
			image.Scale = new SizeF(0.25f, 0.5f);
			image.Lut.Params = new LutParams(400, 40);
			var files = DicomImageWriter.WriteImageSeries(new[] { new ImageSeries(image) }, new DirectoryInfo(dir), new ExportContext { TransferSyntax = transferSyntax });
			return files[0].Single();
		}

		/// <summary>
		/// Clones the buffer inside the scope, so the returned copy stays usable after the scope is
		/// disposed.
		/// </summary>
		static ImageBuffer Pixels(Image image)
		{
			using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(image.Data))
				return scope.Buffer.Clone() as ImageBuffer;
		}

		[Test]
		public void ImageSeriesWrittenToDicomReadsBackWithPixelsWindowAndSpacing()
		{
			// Even offsets get i * 13 wrapped to a byte and odd ones get i % 4: offset 20 gives
			// 260, stored as 4, and offset 3 gives 3.
			var source = Buffer(7, 5, PixelFormat.Y2, i => (byte)(i % 2 == 0 ? i * 13 : i % 4));
			FileInfo file = Write(source, null);

			// The way the viewer opens a file: frames stay in the file until their pixels are asked for.
			DicomDataSet dataSet;
			var series = new ImageSeries(DicomImageReader.GetStoreImages(new FileStreams(), file.FullName, out dataSet));
			Assert.AreEqual(1, series.Count);
			Image image = series[0];
			// Checked before Pixels is called, which is the first request for this frame's pixels.
			Assert.IsInstanceOf<DCMImageBufferStore>(((DirectImageBufferProxy)image.Data).BufferStore);
			Assert.AreEqual(new Size(7, 5), new Size(image.Width, image.Height));
			// Pixels here reads the frame from the file, so equal bytes show that the stored
			// values came back unchanged.
			Assert.AreEqual(Bytes(source), Bytes(Pixels(image)));
			Assert.AreEqual(400f, image.Lut.Params.Width);
			Assert.AreEqual(40f, image.Lut.Params.Level);
			Assert.AreEqual(new SizeF(0.25f, 0.5f), image.Scale);
			Assert.AreEqual("Test^Patient", dataSet.GetData(0x00100010));
		}

		[Test]
		public void JpegLosslessWrittenAndRleStoredFilesDecodeToTheSamePixels()
		{
			// Offset 10 gives 290, which wraps to 34; odd offsets give 1 to 7.
			var source = Buffer(9, 6, PixelFormat.Y2, i => (byte)(i % 2 == 0 ? i * 29 : i % 8));
			FileInfo jpeg = Write(source, DicomLib.TransferSyntax.JPEGLosslessFirstOrder);
			DicomDataSet jpegSet;
			using (var reader = new DicomFileReader(jpeg.OpenRead()))
				jpegSet = reader.ReadDataSet();
			// The container still carries the JPEG syntax, so the file holds the compressed stream
			// and not converted pixels.
			Assert.AreEqual(DicomLib.TransferSyntax.JPEGLosslessFirstOrder, new ImagePixelModule(jpegSet).PixelData.First().TransferSyntax);
			// Decoding must give back every byte, as lossless coding requires.
			Assert.AreEqual(Bytes(source), Bytes(Pixels(DicomImageReader.GetImages(jpegSet).Single())));

			// An 8-bit frame packed as one RLE segment, stored and opened as a file.
			var grey = Buffer(16, 4, PixelFormat.Y, i => (byte)(i < 20 ? 7 : i * 3));
			// grey holds 7 in its first 20 bytes, then i * 3, rising from 60 to 189 at offset 63,
			// so no value wraps.
			DicomDataSet rle = Header(2);
			var pixelModule = new ImagePixelModule { SamplesPerPixel = 1, PhotometricInterpretation = "MONOCHROME2", Rows = 4, Columns = 16, BitsAllocated = 8, BitsStored = 8, HighBit = 7, PixelRepresentation = 0 };
			byte[] packed = new RleCodec().Encode(grey.Pointer, grey.Length);
			// One frame whose container and packed data both name RLE Lossless, holding all 64
			// encoded bytes of grey.
			pixelModule.PixelData = new[] { new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.RLELossless, new DicomDataSet.PackedPixelData(DicomLib.TransferSyntax.RLELossless, packed), 1) };
			pixelModule.UpdateDataSet(rle);
			string path = Path.Combine(dir, "rle.dcm");
			using (var stream = new FileStream(path, FileMode.Create))
			using (var writer = new DicomFileWriter(stream)) {
				// The written file declares RLE Lossless, matching the packed data.
				writer.BaseWriter.TransferSyntax = DicomLib.TransferSyntax.RLELossless;
				writer.Write(rle);
			}
			// GetImages(path) opens the file itself, so this covers decoding from a stored file
			// and not from an in-memory data set.
			Assert.AreEqual(Bytes(grey), Bytes(Pixels(DicomImageReader.GetImages(path).Single())));
		}

		[Test]
		public void OverlayPlaneDataIsReadIntoTheBinaryOverlayBit()
		{
			FileInfo file = Write(Buffer(4, 3, PixelFormat.Y2, i => (byte)i), null);
			DicomDataSet ds;
			using (var reader = new DicomFileReader(file.OpenRead()))
				ds = reader.ReadDataSet();
			// Packed 1-bit rows, first pixel in the lowest bit: pixels 0, 5 and 11 set; origin row 2, column 1.
			ds.Add(new DicomElement(0x60000010, DicomLib.VR.US, 2));
			ds.Add(new DicomElement(0x60000011, DicomLib.VR.US, 4));
			ds.Add(new DicomElement(0x60000040, DicomLib.VR.CS, "G"));
			// Origin row 2, column 1, counted from 1, so overlay row 0 lands on image row 1 and
			// overlay column 0 on image column 0.
			ds.Add(new DicomElement(0x60000050, DicomLib.VR.SS, new int[] { 2, 1 }));
			ds.Add(new DicomElement(0x60000100, DicomLib.VR.US, 1));
			ds.Add(new DicomElement(0x60000102, DicomLib.VR.US, 0));
			// 0x21 sets bits 0 and 5, which are overlay pixel 0 at row 0, column 0, and pixel 5 at
			// row 1, column 1; shifted by the origin they become image offsets 4 and 9.
			ds.Add(new DicomElement(0x60003000, DicomLib.VR.OW, new byte[] { 0x21, 0x00 }));
			BinaryOverlay overlay = DicomImageReader.GetImages(ds).Single().BinaryOverlays.Single();
			// Image offset i is column i % 4 and row i / 4; a pixel counts when the overlay bit at
			// MaskBit is set.
			var set = Enumerable.Range(0, 12).Where(i => (overlay.BinaryOverlayData.GetValue(i % 4, i / 4, ColorComponent.Y) >> overlay.MaskBit & 1) != 0);
			Assert.AreEqual(new[] { 4, 9 }, set.ToArray());
		}

		[Test]
		public void UnsupportedTransferSyntaxIsRefused()
		{
			DicomDataSet ds = Header(3);
			var pixelModule = new ImagePixelModule { SamplesPerPixel = 1, PhotometricInterpretation = "MONOCHROME2", Rows = 2, Columns = 2, BitsAllocated = 8, BitsStored = 8, HighBit = 7, PixelRepresentation = 0 };
			const string mpeg2 = "1.2.840.10008.1.2.4.100";
			// Sixteen zero bytes serve as the packed frame; the assertion concerns the syntax and
			// not these bytes.
			pixelModule.PixelData = new[] { new DicomDataSet.PixelDataContainer(mpeg2, new DicomDataSet.PackedPixelData(mpeg2, new byte[16]), 1) };
			pixelModule.UpdateDataSet(ds);
			// ToArray enumerates the result, so the exception surfaces even if GetImages yields
			// lazily.
			Assert.Throws<NotSupportedException>(() => DicomImageReader.GetImages(ds).ToArray());
		}
	}
}
