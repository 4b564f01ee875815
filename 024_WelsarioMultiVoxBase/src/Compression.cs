using Welsario.Framework.TypeExtensions;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Параметры сжатия изображения.
    /// </summary>
    public enum Compression
    {
        /// <summary>
        /// The attribute gives the text shown for each value.
        /// </summary>
        [Enum2String("None")]
        None,
        [Enum2String("JPEG Lossy")]
        JPEGLossy,
        [Enum2String("JPEG Lossless")]
        JPEGLossless,
        // Names stored in the series database attributes: 8-bit lossy JPEG and lossless JPEG.
        [Enum2String("JPEG Lossy")]
        Jpeg8 = JPEGLossy,
        [Enum2String("JPEG Lossless")]
        Jpeg16 = JPEGLossless
    }
}
