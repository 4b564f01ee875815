/*
 * Wraps a signed image as an unsigned Y2 image whose pixels are the source's modality values
 * shifted up by the negated source minimum, and attaches a modality LUT built from that minimum.
 */
using System;
using System.Linq;
using Welsario.Imaging.Native;

namespace Welsario.Imaging
{
public static class ToUnsignedModalityLutImage
{
    //+--------------------------------------------------------------------+
public static Image
BuildImage(Image source)
{
    // The offset is -source.Min cast to short; for Min = -1024 it is 1024, so a value of -1024
    // becomes 0 and 1000 becomes 2024.
    var ImageBufferOffsetProxy = new ImageBufferOffsetProxy(source, (short)(-source.Min));
    {


    var image = new Image(
        new DirectImageBufferProxy(source.Width, source.Height, PixelFormat.Y2, ImageBufferOffsetProxy));
    Image.CopyImageParameters(source, image);
    image.Lut.ModalityLut = new ModalityLut(source.Min, 1);//! Ok since image is normalized

    return image;
    }
}

    class ImageBufferOffsetProxy : IImageBufferStore
    {
        private readonly Image sourceImage;
        private readonly short offset;

        public ImageBufferOffsetProxy(Image sourceImage, short offset)
        {
            this.sourceImage = sourceImage;
            this.offset = offset;
        }
        /// <summary>
        /// Applies the source's modality LUT into a temporary signed buffer of the destination's
        /// size, then adds the offset into the destination; the temporary buffer is disposed even
        /// if either native call throws.
        /// </summary>
        public void Restore(ImageBuffer buffer)
        {
            if(buffer.Format.Signed)
                 throw new ArgumentException("Dest buffer can't be signed");
            var signedBuffer = new ImageBuffer(buffer.Width, buffer.Height, PixelFormat.sY2);
            try
            {
                Native.NativeModalityLut.ApplyLut(sourceImage, signedBuffer);
                Native.ArithMethods.Add(signedBuffer.ToNative(), offset, buffer.ToNative());
            }
            finally
            {
                if(signedBuffer != null)
                    signedBuffer.Dispose();
            }
        }
    }


}
}
