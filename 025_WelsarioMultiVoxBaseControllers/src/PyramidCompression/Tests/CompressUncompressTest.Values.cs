using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.PyramidCompression.Tests
{
    partial class CompressUncompressTest
    {
        /// <summary>
        /// The sY2 pixels of the buffer, row after row, without the pitch padding.
        /// </summary>
        private static short[] GetBufferValues(ImageBuffer buffer)
        {
            var values = new short[buffer.Width * buffer.Height];
            for (int y = 0; y < buffer.Height; y++)
            {
                Marshal.Copy(new IntPtr(buffer.Pointer.ToInt64() + (long)y * buffer.Pitch), values, y * buffer.Width, buffer.Width);
            }
            return values;
        }
    }

    static class DicomUIDExtensions
    {
        /// <summary>
        /// A UID that stays the same for the same text and number: the text's MD5 as decimal
        /// components under the project root, then the number.
        /// </summary>
        public static string GenerateDicomUID(this string text, uint number)
        {
            byte[] hash;
            using (var md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
            }
            return string.Format("1.2.643.18619941.{0}.{1}.{2}",
                BitConverter.ToUInt32(hash, 0), BitConverter.ToUInt32(hash, 4), number);
        }
    }
}
