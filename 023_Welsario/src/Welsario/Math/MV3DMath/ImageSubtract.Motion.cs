using System;
using System.Drawing;

namespace Welsario.Math.MV3DMath
{
    public partial class ImageSubtract
    {
        /// <summary>
        /// Tracks points from frame1 to frame2 (both YF) with pyramidal Lucas-Kanade optical flow:
        /// windowSize x windowSize windows, levels pyramid levels (each half the size of the one
        /// below), up to 20 Newton steps per level. points are moved in place to their positions
        /// in frame2; temp1 and temp2 (YF, frame size) receive the x and y gradients of frame1.
        /// A point whose window has no texture keeps its position.
        /// </summary>
        public static unsafe void MotionCalc(Imaging.ImageBuffer frame1, Imaging.ImageBuffer frame2, Imaging.ImageBuffer temp1, Imaging.ImageBuffer temp2, PointF[] points, int windowSize, int levels)
        {
            if (frame1.Format != Imaging.PixelFormat.YF || frame2.Format != Imaging.PixelFormat.YF)
                throw new ArgumentException("Frames must be YF");
            if (frame1.Width != frame2.Width || frame1.Height != frame2.Height)
                throw new ArgumentException("Size must be equal");
            int w = frame1.Width, h = frame1.Height;
            // At least one level is built, even when levels is 0 or negative.
            var pyr1 = new float[System.Math.Max(levels, 1)][];
            var pyr2 = new float[pyr1.Length][];
            var ws = new int[pyr1.Length];
            var hs = new int[pyr1.Length];
            pyr1[0] = ReadPlane(frame1);
            pyr2[0] = ReadPlane(frame2);
            ws[0] = w;
            hs[0] = h;
            int count = 1;
            // Halving stops once a level drops below 16 on a side, so count can be less than
            // levels. 100x60 with levels 4 gives 100x60, 50x30 and 25x15, so count is 3.
            while (count < pyr1.Length && ws[count - 1] >= 16 && hs[count - 1] >= 16)
            {
                ws[count] = ws[count - 1] / 2;
                hs[count] = hs[count - 1] / 2;
                // Integer halving drops the last column or row of an odd-sized level.
                pyr1[count] = HalfPlane(pyr1[count - 1], ws[count - 1], ws[count], hs[count]);
                pyr2[count] = HalfPlane(pyr2[count - 1], ws[count - 1], ws[count], hs[count]);
                count++;
            }
            // Only the full-resolution frame1 gradients go out. The tracking below computes its
            // own.
            WriteGradients(pyr1[0], w, h, temp1, temp2);
            // half is at least 1: windowSize 0, 1 or 2 gives a 3x3 window, 4 gives 5x5 and 15
            // gives 15x15.
            int half = System.Math.Max(1, windowSize / 2);
            for (int n = 0; n < points.Length; n++)
            {
                float gx = 0, gy = 0;
                bool lost = false;
                for (int l = count - 1; l >= 0 && !lost; l--)
                {
                    // This maps a full-resolution point to level l; at l = 2 the coordinates are
                    // quartered.
                    float scale = 1f / (1 << l);
                    float px = points[n].X * scale, py = points[n].Y * scale;
                    float[] I = pyr1[l], J = pyr2[l];
                    int lw = ws[l], lh = hs[l];
                    double gxx = 0, gxy = 0, gyy = 0;
                    int cells = 2 * half + 1;
                    var ix = new float[cells * cells];
                    var iy = new float[cells * cells];
                    var iv = new float[cells * cells];
                    // The frame1 gradients, values and structure matrix are built once per level.
                    // Only frame2 is resampled in the Newton loop.
                    for (int j = -half, k = 0; j <= half; j++)
                        for (int i = -half; i <= half; i++, k++)
                        {
                            float x = px + i, y = py + j;
                            ix[k] = (Sample(I, lw, lh, x + 1, y) - Sample(I, lw, lh, x - 1, y)) * 0.5f;
                            iy[k] = (Sample(I, lw, lh, x, y + 1) - Sample(I, lw, lh, x, y - 1)) * 0.5f;
                            iv[k] = Sample(I, lw, lh, x, y);
                            gxx += ix[k] * ix[k];
                            gxy += ix[k] * iy[k];
                            gyy += iy[k] * iy[k];
                        }
                    double det = gxx * gyy - gxy * gxy;
                    // A near-singular matrix means the window has no texture. On a coarse level
                    // the guess is only carried down; at level 0 the point is lost and keeps its
                    // position.
                    if (det < 1e-6)
                    {
                        lost = l == 0;
                        // Doubling moves the guess into the next finer level's pixel units.
                        gx *= 2;
                        gy *= 2;
                        continue;
                    }
                    float vx = 0, vy = 0;
                    for (int it = 0; it < 20; it++)
                    {
                        double bx = 0, by = 0;
                        for (int j = -half, k = 0; j <= half; j++)
                            for (int i = -half; i <= half; i++, k++)
                            {
                                // This is the residual between the frame1 window and the frame2
                                // window shifted by the guess plus the refinement so far.
                                float diff = iv[k] - Sample(J, lw, lh, px + i + gx + vx, py + j + gy + vy);
                                bx += diff * ix[k];
                                by += diff * iy[k];
                            }
                        // Solves G·e = b with the closed-form inverse of the 2x2 matrix.
                        float ex = (float)((gyy * bx - gxy * by) / det);
                        float ey = (float)((gxx * by - gxy * bx) / det);
                        vx += ex;
                        vy += ey;
                        // Iteration stops once a step is under 0.03 pixel (0.03² = 0.0009).
                        if (ex * ex + ey * ey < 0.0009f) break;
                    }
                    gx += vx;
                    gy += vy;
                    // No doubling at level 0, because gx and gy are then already in
                    // full-resolution pixels.
                    if (l > 0)
                    {
                        gx *= 2;
                        gy *= 2;
                    }
                }
                if (!lost)
                    points[n] = new PointF(points[n].X + gx, points[n].Y + gy);
            }
        }

        static unsafe float[] ReadPlane(Imaging.ImageBuffer buffer)
        {
            int w = buffer.Width, h = buffer.Height;
            var plane = new float[w * h];
            byte* data = (byte*)buffer.Pointer.ToPointer();
            for (int y = 0; y < h; y++)
            {
                float* row = (float*)(data + (long)y * buffer.Pitch);
                for (int x = 0; x < w; x++) plane[y * w + x] = row[x];
            }
            return plane;
        }

        static float[] HalfPlane(float[] source, int sw, int w, int h)
        {
            var plane = new float[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    plane[y * w + x] = (source[2 * y * sw + 2 * x] + source[2 * y * sw + 2 * x + 1]
                        + source[(2 * y + 1) * sw + 2 * x] + source[(2 * y + 1) * sw + 2 * x + 1]) * 0.25f;
            return plane;
        }

        static unsafe void WriteGradients(float[] plane, int w, int h, Imaging.ImageBuffer dx, Imaging.ImageBuffer dy)
        {
            byte* px = (byte*)dx.Pointer.ToPointer();
            byte* py = (byte*)dy.Pointer.ToPointer();
            // Writing is also bounded by the sizes of dx and dy, so smaller gradient buffers
            // receive only their part.
            for (int y = 0; y < h && y < dx.Height && y < dy.Height; y++)
            {
                float* rx = (float*)(px + (long)y * dx.Pitch);
                float* ry = (float*)(py + (long)y * dy.Pitch);
                for (int x = 0; x < w && x < dx.Width && x < dy.Width; x++)
                {
                    rx[x] = (Sample(plane, w, h, x + 1, y) - Sample(plane, w, h, x - 1, y)) * 0.5f;
                    ry[x] = (Sample(plane, w, h, x, y + 1) - Sample(plane, w, h, x, y - 1)) * 0.5f;
                }
            }
        }

        /// <summary>
        /// Bilinear sample with coordinates clamped to the plane.
        /// </summary>
        static float Sample(float[] plane, int w, int h, float x, float y)
        {
            x = x < 0 ? 0 : x > w - 1 ? w - 1 : x;
            y = y < 0 ? 0 : y > h - 1 ? h - 1 : y;
            // ix is capped at w - 2 so that ix + 1 stays inside. At x = w - 1 this gives ix = w -
            // 2 and ax = 1, which is exactly the last column.
            int ix = System.Math.Min((int)x, System.Math.Max(w - 2, 0)), iy = System.Math.Min((int)y, System.Math.Max(h - 2, 0));
            int ix1 = System.Math.Min(ix + 1, w - 1), iy1 = System.Math.Min(iy + 1, h - 1);
            float ax = x - ix, ay = y - iy;
            return (plane[iy * w + ix] * (1 - ax) + plane[iy * w + ix1] * ax) * (1 - ay)
                + (plane[iy1 * w + ix] * (1 - ax) + plane[iy1 * w + ix1] * ax) * ay;
        }
    }
}
