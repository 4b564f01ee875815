/*
 * Writes two frames through AviStream into a temporary file and checks the bytes of the result:
 * the RIFF and AVI tags, the RIFF size field, the main header's frame count and size, and the
 * exact file length.
 */
using System;
using System.IO;
using System.Text;
using NUnit.Framework;
using Welsario.MultiVox.Base.AVIExport.Processing;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class AVIExportTest
	{
		[Test]
		public void ExportedFramesMakeAnAviFileWithTheirCount()
		{
			// A unique name in the temp folder, so separate runs never share a file; the finally
			// block deletes it.
			string file = Path.Combine(Path.GetTempPath(), "mvbase-" + Guid.NewGuid().ToString("N") + ".avi");
			try
			{
				using (var stream = new AVIFileExport.AviStream(file, 25, 4, 3))
				{
					stream.WriteFrame();
					stream.WriteFrame();
				}
				byte[] data = File.ReadAllBytes(file);
				Assert.AreEqual("RIFF", Encoding.ASCII.GetString(data, 0, 4));
				Assert.AreEqual("AVI ", Encoding.ASCII.GetString(data, 8, 4));
				// The RIFF size counts everything after its first 8 bytes, which are the tag and
				// the size field itself.
				Assert.AreEqual(data.Length - 8, BitConverter.ToInt32(data, 4));
				// avih: total frames, width and height.
				Assert.AreEqual(2, BitConverter.ToInt32(data, 48));
				// Width 4 and height 3 match the last two constructor arguments.
				Assert.AreEqual(4, BitConverter.ToInt32(data, 64));
				Assert.AreEqual(3, BitConverter.ToInt32(data, 68));
				// Headers, the movi list with two 4x3 32-bit frames, and their index.
				Assert.AreEqual(12 + (8 + 192) + 12 + 2 * (8 + 48) + 8 + 2 * 16, data.Length);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
