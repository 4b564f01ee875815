using System;
using System.Drawing.Drawing2D;

namespace Welsario.Math.MV3DMath
{
    public partial class DirectVolumeProcessing
    {
        /// <summary>
        /// Resamples the source cube into the destination planes through the matrix (row vector,
        /// M11..M44 row by row: steps per destination pixel, row and plane, then the origin),
        /// trilinearly for every interpolation mode; points outside the source get zerro. The
        /// pixel format of the first source image (Y, Y2 or sY2) picks the resampler; other
        /// formats are rejected.
        /// </summary>
        public static unsafe void TransformCubeToCube(NativeBuffersCache source, NativeBuffersCache dest, SlimDX.Matrix transform, InterpolationMode interpolation, int zerro)
        {
            float* matrix = stackalloc float[16];
            matrix[0] = transform.M11; matrix[1] = transform.M12; matrix[2] = transform.M13; matrix[3] = transform.M14;
            matrix[4] = transform.M21; matrix[5] = transform.M22; matrix[6] = transform.M23; matrix[7] = transform.M24;
            matrix[8] = transform.M31; matrix[9] = transform.M32; matrix[10] = transform.M33; matrix[11] = transform.M34;
            matrix[12] = transform.M41; matrix[13] = transform.M42; matrix[14] = transform.M43; matrix[15] = transform.M44;
            Imaging.PixelFormat format = source.images[0].Format;
            if (format == Imaging.PixelFormat.Y)
                ByteCubeResampler.TransformCubeToCube_LINEAR(source.GetImage(), source.images.Length, dest.GetImage(), dest.images.Length, matrix, zerro);
            else if (format == Imaging.PixelFormat.Y2)
                UShortCubeResampler.TransformCubeToCube_LINEAR(source.GetImage(), source.images.Length, dest.GetImage(), dest.images.Length, matrix, zerro);
            else if (format == Imaging.PixelFormat.sY2)
                ShortCubeResampler.TransformCubeToCube_LINEAR(source.GetImage(), source.images.Length, dest.GetImage(), dest.images.Length, matrix, zerro);
            else
                throw new ArgumentException("Format not supported: " + format);
        }
    }
}
