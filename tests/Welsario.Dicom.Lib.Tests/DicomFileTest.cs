/*
 * Writes data sets into memory with DicomFileWriter and reads them back with DicomFileReader.
 * CreateDataSet builds one header with a UTF-8 character set, a sequence, a two-valued decimal
 * string and a one-frame 16-bit pixel element. WriteAndRead round-trips it under a given transfer
 * syntax and checks that the same syntax came back. The last test feeds a stream of zeros and
 * expects a typed refusal.
 */
using System;
using System.IO;
using NUnit.Framework;
using Welsario.Framework;

namespace Welsario.Dicom.Lib.Tests
{
	[TestFixture]
	public class DicomFileTest
	{
		const string SopClass = "1.2.840.10008.5.1.4.1.1.7";
		/// <summary>
		/// Four 16-bit little-endian samples of a 2 by 2 frame: 1, 2, 3 + 256 = 259 and 4 + 512 =
		/// 516, all within the 12 stored bits.
		/// </summary>
		static readonly byte[] Pixels = { 1, 0, 2, 0, 3, 1, 4, 2 };

		static DicomDataSet CreateDataSet(string patientName)
		{
			var ds = new DicomDataSet();
			// ISO_IR_192 is UTF-8, which lets the Cyrillic name in the first test survive the
			// round trip.
			ds.Add(DicomLib.GetCharSetElement(DicomLib.CharacterSets.ISO_IR_192));
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, SopClass));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, DicomLib.NewUID("1.2.643.18619941.3")));
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, patientName));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P-1"));
			ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, "1.2.643.18619941.3.1"));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, "1.2.643.18619941.3.1.1"));
			ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, 7));
			ds.Add(new DicomElement(0x00280002, DicomLib.VR.US, 1));
			ds.Add(new DicomElement(0x00280004, DicomLib.VR.CS, DicomLib.PhotometricMONOCHROME2));
			ds.Add(new DicomElement(0x00280010, DicomLib.VR.US, 2));
			ds.Add(new DicomElement(0x00280011, DicomLib.VR.US, 2));
			ds.Add(new DicomElement(0x00280100, DicomLib.VR.US, 16));
			ds.Add(new DicomElement(0x00280101, DicomLib.VR.US, 12));
			ds.Add(new DicomElement(0x00280102, DicomLib.VR.US, 11));
			ds.Add(new DicomElement(0x00280103, DicomLib.VR.US, 0));
			// Pixel spacing with two values, read back as the same double array.
			ds.Add(new DicomElement(0x00280030, DicomLib.VR.DS, new[] { 0.5, 0.25 }));
			var item = new DicomDataSet();
			item.Add(new DicomElement(0x00081150, DicomLib.VR.UI, SopClass));
			// A sequence of one item that holds a referenced SOP class UID.
			ds.Add(new DicomElement(0x00081140, DicomLib.VR.SQ, new[] { item }));
			var pixels = new MemBuffer(Pixels.Length);
			MemBuffer.Copy(Pixels, 0, pixels, 0, Pixels.Length);
			ds.Add(new DicomElement(0x7FE00010, DicomLib.VR.OW,
				new[] { new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.ExplicitVRLittleEndian, pixels, 2) }));
			return ds;
		}

		static DicomDataSet WriteAndRead(DicomDataSet ds, string transferSyntax)
		{
			using (var stream = new MemoryStream())
			{
				// The writer is disposed before ToArray, so everything it wrote is in the copied
				// bytes.
				using (var writer = new DicomFileWriter(stream, transferSyntax))
					writer.Write(ds);
				// The reader stays open: pixel data is loaded from the stream when first asked for.
				var reader = new DicomFileReader(new MemoryStream(stream.ToArray()));
				var read = reader.ReadDataSet();
				Assert.AreEqual(transferSyntax, reader.BaseReader.TransferSyntax);
				return read;
			}
		}

		/// <summary>
		/// Implicit VR stores no VR in the file, so the VR checks below show that the reader
		/// supplies PN, US and OW itself.
		/// </summary>
		[TestCase(DicomLib.TransferSyntax.ExplicitVRLittleEndian)]
		[TestCase(DicomLib.TransferSyntax.ImplicitVRLittleEndian)]
		public void WrittenFileIsReadBackWithItsElements(string transferSyntax)
		{
			var read = WriteAndRead(CreateDataSet("Иванов^Иван"), transferSyntax);

			Assert.AreEqual(DicomLib.CharacterSets.ISO_IR_192, read.CharacterSet);
			Assert.AreEqual("Иванов^Иван", read.GetData(0x00100010));
			Assert.AreEqual(DicomLib.VR.PN, read.FindItem(0x00100010).VR);
			Assert.AreEqual(SopClass, read.GetData(0x00080016));
			// The IS value comes back as the number 7, not as text.
			Assert.AreEqual(7, read.GetData(0x00200013));
			Assert.AreEqual(2, read.GetData(0x00280010));
			Assert.AreEqual(DicomLib.VR.US, read.FindItem(0x00280010).VR);
			Assert.AreEqual(new[] { 0.5, 0.25 }, read.GetData(0x00280030));
			var items = (DicomDataSet[])read.GetData(0x00081140);
			Assert.AreEqual(SopClass, items[0].GetData(0x00081150));
			Assert.AreEqual(DicomLib.VR.OW, read.FindItem(0x7FE00010).VR);
			// Pixel data comes back as a list of containers; the first one holds the frame's raw
			// bytes.
			var frame = ((System.Collections.Generic.IList<DicomDataSet.PixelDataContainer>)read.GetData(0x7FE00010))[0];
			Assert.AreEqual(Pixels, ((MemBuffer)frame.PixelData).ToArray());
		}

		[Test]
		public void TextWithLineBreaksIsReadBack()
		{
			var ds = CreateDataSet("Test^Patient");
			// The CR LF must stay inside the LT value, neither stripped nor split.
			ds.Add(new DicomElement(0x00204000, DicomLib.VR.LT, "First line\r\nSecond line"));

			var read = WriteAndRead(ds, DicomLib.TransferSyntax.ExplicitVRLittleEndian);

			Assert.AreEqual("First line\r\nSecond line", read.GetData(0x00204000));
		}

		[Test]
		public void StreamWithoutDicomContentIsRefused()
		{
			// 300 zero bytes carry no DICOM content, and the reader must report InvalidFile and
			// not another error type.
			var bytes = new byte[300];
			var ex = Assert.Throws<DicomException>(() => new DicomFileReader(new MemoryStream(bytes)).ReadDataSet());
			Assert.AreEqual(DicomExceptionType.InvalidFile, ex.Type);
		}
	}
}
