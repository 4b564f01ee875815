/*
 * Wraps native geometry objects held through raw pointers and adds a byte-level relabeling helper
 * for segmentation images. SimpleContour copies its native contour's points into a managed PointF
 * array and releases the contour only on explicit Dispose; MinimalTubus does the same for its tube
 * through Module1.sm. SegmHelper rewrites one pixel code to another across an 8-bit image, and
 * SegmIntersectDelegate declares a callback taking two codes and a state object.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Welsario.Math.PwDLL
{
    public class SmoothMesh
    {

    }

    /**
     * Класс представляющий плоский контур
     */
    public partial class SimpleContour : IDisposable
    {
        
        /// <summary>
        /// Points dereferences this pointer and GetPWSimpleContour hands it out, so it must point
        /// to a live contour while either is used.
        /// </summary>
        unsafe pwSimpleContour2D* Contour;

        /**
         * Возвращает массив точек представляющих контур
         */
       unsafe public PointF [] Points
        {
            get {
                PointF[] _Points = null;
                int size = Contour->GetSize();
                _Points = new PointF[size];

                // The vectors are read as a contiguous run of size elements, with u[0] taken as X
                // and u[1] as Y, each cast to float.
                pwVec2* pVec = Contour->getRef();
                for (int i = 0; i < size; i++)
                {
                    PointF pt = new PointF();
                    pt.X = (float)pVec[i].u[0];
                    pt.Y = (float)pVec[i].u[1];
                    _Points[i] = pt ;
                }
                return _Points;
            }
        }

        /**
         * Возвращает указатель на класс контура DLL библиотеки
         */
        unsafe public pwSimpleContour2D* GetPWSimpleContour()
        {
            return Contour;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit Dispose path, which passes true, releases the native contour.
            if (disposing)
            {
                DisposeContour();
            }
        }

        //  разрушаем объекты
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

    public class MinimalTubus : IDisposable
    {
        unsafe BetaTube* pTube;

        public unsafe MinimalTubus()
        {
            // With a null tube, DeleteTube does nothing.
            this.pTube = null;
            return;
        }

        unsafe void DeleteTube()
        {
            if (this.pTube != null)
            {
                BetaTube* pTube = this.pTube;
                if (pTube != null)
                {
                    // The tube goes to Module1.sm with the flag 1u; the returned pointer is not
                    // used.
                    void* m = Module1.sm(pTube, 1u);
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DeleteTube();
            }
        }

        //  разрушаем объекты
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class SegmHelper
    {
        public static unsafe void SegmChangeCode(Welsario.Imaging.ImageBuffer imageBuffer, byte codeSource, byte codeDest)
        {
            IntPtr ptr = imageBuffer.Pointer;
            byte* buffer = (byte*)ptr.ToPointer();
            int width = imageBuffer.Width;
            int height = imageBuffer.Height;
            int pitch = imageBuffer.Pitch;
            for (int row = 0; row < height; row++)
            {
                // Each row starts at row * pitch and covers one byte per pixel, so with width 100
                // and pitch 104 row 2 starts at byte 208 and its padding bytes 308–311 are left
                // unchanged.
                byte* pixel = buffer + row * pitch;
                for (int column = 0; column < width; column++)
                {
                    if (*pixel == codeSource)
                    {
                        *pixel = codeDest;
                    }
                    pixel++;
                }
            }
        }
    }

    /// <summary>
    /// The return value is marshalled as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool SegmIntersectDelegate(int code1, int code2, object state);
}
