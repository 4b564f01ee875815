#pragma warning disable 108

namespace Welsario.Math.MV3DMath
{
    using System;
    using System.Runtime.InteropServices;
    using Welsario.Math;
    using Microsoft.Win32;
    using Welsario.Imaging;

    /// <summary>
    /// Owns one scratch byte plane per slice, each of segmentation size. The scratch planes are
    /// used while splitting an object.
    /// </summary>
    public unsafe class BreakObjectClass : IDisposable
    {
        public BreakObjectClass(IImageBuffer[] sourceSeries, IImageBuffer[] segmSeries)
        {
            if (sourceSeries != null)
                source = new NativeBuffersCache(sourceSeries);
            segm = new NativeBuffersCache(segmSeries);

            if (sourceSeries != null && sourceSeries[0].Format == PixelFormat.Y)
                mode = 1;
            if (sourceSeries != null && sourceSeries[0].Format == PixelFormat.Y2)
                mode = 2;
            if (sourceSeries != null && sourceSeries[0].Format == PixelFormat.sY2)
                mode = 3;
            // Each cimage entry holds the plane pointer, then width, height and size.
            int num8;
            cimage* imagePtr;
            int num4;
            int num6;
            int num7;
            uint num2;
            uint num3;
            int num9 = (sourceSeries != null) ? sourceSeries.Length : segmSeries.Length;
            this.count = num9;
            num3 = (uint) num9;
            if (num3 <= 0x0fffffff)
            {
                num2 = num3 * (uint)sizeof(cimage);
            }
            else
            {
                num2 = uint.MaxValue;
            }
            this.tempsegm = (cimage*)Mv3DMath.AllocateNative(num2);
            this.width = segmSeries[0].Width;
            num7 = segmSeries[0].Height;
            this.height = num7;
            this.size = (width * num7);
            num4 = 0;
            if (0 < this.count)
            {
                imagePtr = this.tempsegm;
                num8 = 0;
                do
                {
                    ((cimage*)((long)imagePtr + num8))->width = this.width;
                    ((cimage*)((long)imagePtr + num8))->height = this.height;
                    num6 = this.size;
                    ((cimage*)((long)imagePtr + num8))->size = num6;
                    ((cimage*)((long)imagePtr + num8))->data = ((byte*)Mv3DMath.AllocateNative((uint) num6));
                    num4++;
                    num8 += sizeof(cimage);
                }
                while ((num4 < this.count));
            }
        }


        /// <summary>
        /// objects and pairs are read index for index, so pairs must be at least as long as
        /// objects. An empty objects array does nothing. code is cut to its low byte.
        /// </summary>
        public unsafe void BreakObject(int code, int[] objects, int[] pairs)
        {

            int num7;
            int num4;
            int* objectsPtr;
            int* pairsPtr;
            int* objectsPairsPtr;
            int num3;
            byte b2;
            int num8;
            uint num2;
            uint num5;
            num7 = objects.Length;
            num8 = num7;
            if (num8 != 0)
            {
                if (((uint) num8) <= 0x3fffffff)
                {
                    num5 = ((uint) num8) << 2;
                }
                else
                {
                    num5 = uint.MaxValue;
                }
                // Native copies are made for the native routines and freed after ApplyFields.
                objectsPairsPtr = (int*)Mv3DMath.AllocateNative(num5);
                if (((uint) num8) <= 0x3fffffff)
                {
                    num2 = ((uint) num8) << 2;
                }
                else
                {
                    num2 = uint.MaxValue;
                }
                pairsPtr = (int*)Mv3DMath.AllocateNative(num2);
                num4 = 0;
                if (0 < num8)
                {
                    objectsPtr = pairsPtr;
                    num3 = (
                        ((int) ((long)objectsPairsPtr)) - ((int) ((long)pairsPtr))
                    );
                    do
                    {
                        *((int*)(((void*)((long)objectsPtr + num3)))) = objects[num4];
                        *objectsPtr = pairs[num4];
                        num4++;
                        objectsPtr += 1;
                    }
                    while ((num4 < num8));
                }
                b2 = (
                    (
                    byte)
                code);
                // Fields must be generated into the scratch planes before ApplyFields reads them.
                BreakObject_C.GenerateFields(this.segm.GetImage(), this.tempsegm, this.count, objectsPairsPtr, (num7), b2);
                BreakObject_C.ApplyFields(this.segm.GetImage(), this.tempsegm, this.count, b2, objectsPairsPtr, pairsPtr, (num7));
                Mv3DMath.FreeNative(objectsPairsPtr);
                Mv3DMath.FreeNative(pairsPtr);
            }
        }

        /// <summary>
        /// Frees each plane before the entry table, since the plane pointers live inside that
        /// table.
        /// </summary>
        unsafe void Free()
        {
            int num3;
            if (this.tempsegm == null)
                return;
            int num4 = 0;
            if (0 < this.count)
            {
                num3 = 0;
                do
                {
                    Mv3DMath.FreeNative(*((byte**)(((void*)((long)this.tempsegm + num3)))));
                    num4++;
                    num3 += sizeof(cimage);
                }
                while ((num4 < this.count));
            }
            Mv3DMath.FreeNative(this.tempsegm);
            this.tempsegm = null;
        }

        ~BreakObjectClass()
        {
            this.Dispose(false);
        }

        unsafe int width;
        unsafe int height;
        unsafe int size;
        unsafe NativeBuffersCache source;
        unsafe NativeBuffersCache segm;
        unsafe cimage* tempsegm;
        unsafe int count;
        unsafe int mode;
        #region IDisposable Members

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.Free();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
} //namespace Welsario.Math.MV3DMath
