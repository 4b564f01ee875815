using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Welsario.Math.PwDLL
{
    /// <summary>
    /// A 2D vector of the PwDLL library: u[0] is X, u[1] is Y.
    /// </summary>
    public unsafe struct pwVec2
    {
        public fixed double u[2];
    }

    /// <summary>
    /// Native plain contour of the PwDLL library: a count and an unmanaged array of points.
    /// </summary>
    public unsafe struct pwSimpleContour2D
    {
        int size;
        pwVec2* points;

        public int GetSize()
        {
            return size;
        }

        public pwVec2* getRef()
        {
            return points;
        }

        /// <summary>
        /// Allocates a contour holding a copy of the points; free it with Free.
        /// </summary>
        internal static pwSimpleContour2D* Create(PointF[] source)
        {
            var contour = (pwSimpleContour2D*)Marshal.AllocHGlobal(sizeof(pwSimpleContour2D));
            contour->size = source.Length;
            contour->points = (pwVec2*)Marshal.AllocHGlobal(System.Math.Max(1, source.Length) * sizeof(pwVec2));
            for (int i = 0; i < source.Length; i++)
            {
                contour->points[i].u[0] = source[i].X;
                contour->points[i].u[1] = source[i].Y;
            }
            return contour;
        }

        internal static void Free(pwSimpleContour2D* contour)
        {
            Marshal.FreeHGlobal((IntPtr)contour->points);
            Marshal.FreeHGlobal((IntPtr)contour);
        }
    }

    /// <summary>
    /// Native tube of the PwDLL library, released through Module1.sm.
    /// </summary>
    public struct BetaTube
    {
        int size;
    }

    public partial class SimpleContour
    {
        public unsafe SimpleContour(PointF[] points)
        {
            if (points == null) throw new ArgumentNullException("points");
            Contour = pwSimpleContour2D.Create(points);
        }

        ~SimpleContour()
        {
            Dispose(false);
        }

        unsafe void DisposeContour()
        {
            if (Contour != null)
            {
                pwSimpleContour2D.Free(Contour);
                Contour = null;
            }
        }
    }
}
