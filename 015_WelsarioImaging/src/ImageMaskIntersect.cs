/*
 * Clears every image pixel whose matching mask byte is nonzero by writing zero into each byte of
 * that pixel. Intersect checks that the mask is a same-size Y buffer and maps the image format to
 * a byte count per pixel. It then hands both pointers and pitches to a row-by-row loop.
 */
using System;
using Welsario.Imaging;

namespace Welsario.Imaging
{
    public unsafe class ImageMaskIntersect
    {
        public unsafe static void Intersect(IImageBuffer image, ImageBuffer mask)
        {
            if (mask.Size != image.Size)
                throw new System.IO.InvalidDataException("image size must be equals");

            if (mask.Format != PixelFormat.Y)
                throw new System.IO.InvalidDataException("mask format must be Y");
            
            // Bytes per pixel by format are: Y 1, Y2 and sY2 2, BGR and RGB 3, BGRA 4. Any other
            // format throws.
            if (image.Format == PixelFormat.Y)
                __Intersect(image.Width,
                            image.Height, 
                            (sbyte*)mask.Pointer, 
                            mask.Pitch,
                            (sbyte*)image.Pointer, 
                            image.Pitch, 
                            1, 0);
            else if ((image.Format == PixelFormat.Y2) || (image.Format ==PixelFormat.sY2))
                __Intersect( image.Width,
                             image.Height,
                             (sbyte*)mask.Pointer,
                             mask.Pitch,
                             (sbyte*)image.Pointer, 
                             image.Pitch, 
                             2, 0 );
            else if ((image.Format == PixelFormat.BGR) || (image.Format == PixelFormat.RGB))
                __Intersect(image.Width,
                            image.Height, 
                            (sbyte*)mask.Pointer, 
                            mask.Pitch,
                            (sbyte*)image.Pointer, 
                            image.Pitch, 
                            3, 0);
            else if (image.Format == PixelFormat.BGRA)
                __Intersect(image.Width,
                            image.Height, 
                            (sbyte*)mask.Pointer, 
                            mask.Pitch,
                            (sbyte*)image.Pointer, 
                            image.Pitch, 
                            4, 0);
            else
            {
                throw new System.IO.InvalidDataException("unknown format = " + image.Format.ToString());
            }
        }

        /// <summary>
        /// Row starts are computed from each pitch, so padding at row ends is skipped. Within a row
        /// the mask advances one byte per pixel and the image advances bytesperpixel bytes. For
        /// BGRA, mask byte i controls image bytes 4i to 4i+3 of that row.
        /// </summary>
        private static unsafe void __Intersect(int width, int height, sbyte* maskBuffer,  int maskPitch, sbyte* imageBuffer, int imagePitch, int bytesperpixel, int val)
        {
            for (int j = 0; j < height; j++)
            {
                byte* pMask = (byte*)(((nint)maskBuffer) + j * maskPitch);
                byte* pImage = (byte*)(((nint)imageBuffer) + j * imagePitch);

                for (int i = 0; i < width; i++)
                {
                    // A zero mask byte keeps the pixel. Any other value overwrites all of the
                    // pixel's bytes with val, which every Intersect call sets to 0.
                    if (*pMask != 0)
                    {
                        for (int c = bytesperpixel - 1; c >= 0; c--)
                        {
                            *(sbyte*)(((nint)pImage) + c) = (sbyte)val;
                        }
                    }

                    pMask += 1;
                    pImage += bytesperpixel;
                }
            }
        }
    }
}
