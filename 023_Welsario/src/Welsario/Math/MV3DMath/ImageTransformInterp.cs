/*
 * Resamples one pixel buffer into another through an affine matrix by inverse mapping.
 * TransformImage opens pointer scopes on both buffers, and Transform inverts the matrix and walks
 * every destination pixel. Read and Write convert single components of 1, 2 or 4 bytes to and from
 * double. The interpolation mode is fixed at construction and picks between a raw byte copy of the
 * nearest source pixel and per-component bilinear blending.
 */
namespace Welsario.Math.MV3DMath
{
    using System;
    using System.Drawing.Drawing2D;
    using Welsario.Imaging;

    /// <summary>
    /// Affine resampling of an image buffer (as ippiWarpAffine): matrix maps source pixel
    /// coordinates to destination ones; every destination pixel whose source point lies inside the
    /// source is computed, the others stay as they are. NearestNeighbor samples the nearest pixel,
    /// every other mode interpolates bilinearly.
    /// </summary>
    public unsafe class ImageTransformInterp
    {
        private InterpolationMode mode;

        public ImageTransformInterp(InterpolationMode mode)
        {
            this.mode = mode;
        }

        public void TransformImage(IImageBuffer src, IImageBuffer dst, Matrix2D matrix)
        {
            // Both pointer scopes stay open for the whole Transform call, because it dereferences
            // src.Pointer and dst.Pointer directly.
            using (src.GetPointerScope())
            using (dst.GetPointerScope())
                Transform(src, dst, matrix);
        }

        private void Transform(IImageBuffer src, IImageBuffer dst, Matrix2D matrix)
        {
            if (src.Format != dst.Format)
                throw new ArgumentException("Formats must be equals");
            float[] m;
            // The matrix is cloned before inverting so the caller's matrix is left unchanged. The
            // inverse takes each destination pixel back to its source point, so each destination
            // pixel is visited once and none are skipped.
            using (Matrix2D inverse = matrix.Clone())
            {
                inverse.Invert();
                // Elements is read inside the using block, before the clone is disposed. Its six
                // values are m11, m12, m21, m22, dx and dy, applied below as sx = x*m[0] + y*m[2]
                // + m[4].
                m = inverse.Elements;
            }
            int components = src.Format.Components;
            int bpc = src.Format.BytesPerComponent;
            int bpp = src.Format.BytesPerPixel;
            bool signed = src.Format.Signed;
            bool nearest = mode == InterpolationMode.NearestNeighbor;
            byte* ps = (byte*)src.Pointer.ToPointer();
            byte* pd = (byte*)dst.Pointer.ToPointer();
            int w = src.Width, h = src.Height;

            for (int y = 0; y < dst.Height; y++)
            {
                // Row addresses use Pitch rather than Width times bpp, since rows may be padded.
                // The long cast keeps y * Pitch from overflowing int on large images.
                byte* drow = pd + (long)y * dst.Pitch;
                for (int x = 0; x < dst.Width; x++)
                {
                    double sx = x * m[0] + y * m[2] + m[4];
                    double sy = x * m[1] + y * m[3] + m[5];
                    // A source point within half a pixel of the border still counts as inside. For
                    // a 10-pixel-wide source, sx from -0.5 up to but excluding 9.5 is accepted, so
                    // rounding for nearest neighbour stays within 0..9.
                    if (sx < -0.5 || sy < -0.5 || sx >= w - 0.5 || sy >= h - 0.5)
                        continue;
                    byte* d = drow + x * bpp;
                    if (nearest)
                    {
                        // Nearest neighbour copies all bpp bytes unchanged, so no component
                        // conversion or clamping takes place.
                        byte* s = ps + (long)(int)System.Math.Round(sy) * src.Pitch + (int)System.Math.Round(sx) * bpp;
                        for (int i = 0; i < bpp; i++)
                            d[i] = s[i];
                        continue;
                    }
                    // Bilinear mode first clamps the point into 0..w-1, so a point in the
                    // half-pixel border band takes the edge pixel's value. x1 and y1 are clamped
                    // too, so at the last column x1 equals x0.
                    sx = System.Math.Max(0, System.Math.Min(w - 1, sx));
                    sy = System.Math.Max(0, System.Math.Min(h - 1, sy));
                    int x0 = (int)sx, y0 = (int)sy;
                    int x1 = System.Math.Min(x0 + 1, w - 1), y1 = System.Math.Min(y0 + 1, h - 1);
                    // For sx = 2.25 this gives x0 = 2, x1 = 3 and fx = 0.25, so the blend is 0.75
                    // of column 2 plus 0.25 of column 3.
                    double fx = sx - x0, fy = sy - y0;
                    byte* r0 = ps + (long)y0 * src.Pitch;
                    byte* r1 = ps + (long)y1 * src.Pitch;
                    for (int c = 0; c < components; c++)
                    {
                        // o is the byte offset of component c within a pixel; for example, the
                        // third component of a 1-byte-per-component format sits at offset 2.
                        int o = c * bpc;
                        double top = Read(r0 + x0 * bpp + o, bpc, signed) * (1 - fx) + Read(r0 + x1 * bpp + o, bpc, signed) * fx;
                        double bottom = Read(r1 + x0 * bpp + o, bpc, signed) * (1 - fx) + Read(r1 + x1 * bpp + o, bpc, signed) * fx;
                        Write(d + o, bpc, signed, top * (1 - fy) + bottom * fy);
                    }
                }
            }
        }

        private static double Read(byte* p, int bpc, bool signed)
        {
            if (bpc == 1)
                return *p;
            if (bpc == 2)
                return signed ? (double)*(short*)p : *(ushort*)p;
            // Any component size other than 1 or 2 bytes is read as a 32-bit float.
            return *(float*)p;
        }

        private static void Write(byte* p, int bpc, bool signed, double value)
        {
            // Floats are stored without clamping, but integer results are rounded and then clamped
            // to the target type. For example, 255.6 becomes 255 for a byte, and -3 becomes 0 for
            // unsigned 16-bit.
            if (bpc == 4)
                *(float*)p = (float)value;
            else if (bpc == 1)
                *p = (byte)System.Math.Max(0, System.Math.Min(255, System.Math.Round(value)));
            else if (signed)
                *(short*)p = (short)System.Math.Max(short.MinValue, System.Math.Min(short.MaxValue, System.Math.Round(value)));
            else
                *(ushort*)p = (ushort)System.Math.Max(0, System.Math.Min(ushort.MaxValue, System.Math.Round(value)));
        }
    }
}
