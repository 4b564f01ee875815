/*
 * Pins managed arrays and forwards them to the pointer-based GetImageBaseInfo and Decode
 * overloads, with the array length as the byte count; the pointer stays fixed only for that call.
 */
namespace Welsario.Codecs.Imaging {
    public abstract partial class ImageDecoder {
        public unsafe Welsario.Imaging.ImageBaseInfo GetImageBaseInfo(byte[] data) {
            fixed (byte* p = data)
                return this.GetImageBaseInfo(p, data.Length);
        }

        /// <summary>
        /// As Decode(MemBuffer, ImageBuffer), over a managed array.
        /// </summary>
        public unsafe Welsario.Imaging.ImageBuffer Decode(byte[] data, Welsario.Imaging.ImageBuffer ibuffer) {
            fixed (byte* p = data)
                return this.Decode(p, data.Length, ibuffer);
        }
    }
}
