/*
 * Keeps a segmentation series, and optionally a source series, in native buffer caches, and
 * allocates one scratch byte plane per slice sized from the first segmentation image. BreakObject
 * copies the managed objects and pairs arrays into native int arrays and hands them, with the
 * segmentation images and scratch planes, first to BreakObject_C.GenerateFields and then to
 * ApplyFields; it then frees the copies. Dispose disposes both caches and frees the scratch
 * planes, while the finalizer frees only the scratch planes. BreakObject therefore belongs between
 * construction and disposal.
 */
#pragma warning disable 108

namespace Welsario.Math.MV3DMath
{
    using System;
    using System.Runtime.InteropServices;
    using Welsario.Math;
    using Microsoft.Win32;
    using Welsario.Imaging;

    public unsafe class BreakObjectClass : IDisposable
    {
        /// <summary>
        /// segmSeries must be non-empty. sourceSeries may be null, in which case the slice count
        /// comes from segmSeries and mode stays 0.
        /// </summary>
        public BreakObjectClass(IImageBuffer[] sourceSeries, IImageBuffer[] segmSeries)
        {
            if (sourceSeries != null)
                source = new NativeBuffersCache(sourceSeries);
            segm = new NativeBuffersCache(segmSeries);

            // mode is 1, 2 or 3 when the first source image is Y, Y2 or sY2, and 0 for any other
            // format.
            if (sourceSeries != null && sourceSeries[0].Format == PixelFormat.Y)
                mode = 1;
            if (sourceSeries != null && sourceSeries[0].Format == PixelFormat.Y2)
                mode = 2;
            if (sourceSeries != null && sourceSeries[0].Format == PixelFormat.sY2)
                mode = 3;
            // Each cimage entry holds the plane pointer, then width, height and size.
            int entryOffset;
            cimage* imagePtr;
            int sliceIndex;
            int planeSize;
            int planeHeight;
            uint tableSize;
            uint unsignedSliceCount;
            int sliceCount = (sourceSeries != null) ? sourceSeries.Length : segmSeries.Length;
            this.count = sliceCount;
            unsignedSliceCount = (uint) sliceCount;
            // Up to 0x0fffffff entries are multiplied out; larger counts request uint.MaxValue
            // bytes instead of the product.
            if (unsignedSliceCount <= 0x0fffffff)
            {
                tableSize = unsignedSliceCount * (uint)sizeof(cimage);
            }
            else
            {
                tableSize = uint.MaxValue;
            }
            this.tempsegm = (cimage*)Mv3DMath.AllocateNative(tableSize);
            this.width = segmSeries[0].Width;
            planeHeight = segmSeries[0].Height;
            this.height = planeHeight;
            // Planes use one byte per pixel, so a 512×512 plane gets 262144 bytes.
            this.size = (width * planeHeight);
            sliceIndex = 0;
            if (0 < this.count)
            {
                imagePtr = this.tempsegm;
                entryOffset = 0;
                // Fills each cimage entry with the shared width, height and size and gives it its
                // own plane. entryOffset advances by sizeof(cimage) per slice.
                do
                {
                    ((cimage*)((long)imagePtr + entryOffset))->width = this.width;
                    ((cimage*)((long)imagePtr + entryOffset))->height = this.height;
                    planeSize = this.size;
                    ((cimage*)((long)imagePtr + entryOffset))->size = planeSize;
                    ((cimage*)((long)imagePtr + entryOffset))->data = ((byte*)Mv3DMath.AllocateNative((uint) planeSize));
                    sliceIndex++;
                    entryOffset += sizeof(cimage);
                }
                while ((sliceIndex < this.count));
            }
        }


        /// <summary>
        /// An empty objects array does nothing. Otherwise pairs must have at least objects.Length
        /// entries, because pairs[index] is read for each index.
        /// </summary>
        public unsafe void BreakObject(int code, int[] objects, int[] pairs)
        {

            int objectCount;
            int index;
            int* objectsPtr;
            int* pairsPtr;
            int* objectsPairsPtr;
            int objectsOffset;
            byte codeByte;
            int copyCount;
            uint pairsSize;
            uint objectsSize;
            objectCount = objects.Length;
            copyCount = objectCount;
            if (copyCount != 0)
            {
                // Counts up to 0x3fffffff fit in a uint at four bytes each; beyond that,
                // uint.MaxValue bytes are requested.
                if (((uint) copyCount) <= 0x3fffffff)
                {
                    objectsSize = ((uint) copyCount) << 2;
                }
                else
                {
                    objectsSize = uint.MaxValue;
                }
                objectsPairsPtr = (int*)Mv3DMath.AllocateNative(objectsSize);
                if (((uint) copyCount) <= 0x3fffffff)
                {
                    pairsSize = ((uint) copyCount) << 2;
                }
                else
                {
                    pairsSize = uint.MaxValue;
                }
                pairsPtr = (int*)Mv3DMath.AllocateNative(pairsSize);
                index = 0;
                if (0 < copyCount)
                {
                    objectsPtr = pairsPtr;
                    // objectsPtr walks the pairs copy while objectsOffset holds the byte distance
                    // to the objects copy, so one pointer fills both. At index 2, objects[2] goes
                    // to objectsPairsPtr[2] and pairs[2] to pairsPtr[2].
                    objectsOffset = (
                        ((int) ((long)objectsPairsPtr)) - ((int) ((long)pairsPtr))
                    );
                    do
                    {
                        *((int*)(((void*)((long)objectsPtr + objectsOffset)))) = objects[index];
                        *objectsPtr = pairs[index];
                        index++;
                        objectsPtr += 1;
                    }
                    while ((index < copyCount));
                }
                // Only the low byte of code is kept; for example, 300 becomes 44.
                codeByte = (
                    (
                    byte)
                code);
                // GenerateFields runs before ApplyFields over the same scratch planes, and only
                // ApplyFields also receives the pairs copy.
                BreakObject_C.GenerateFields(this.segm.GetImage(), this.tempsegm, this.count, objectsPairsPtr, (objectCount), codeByte);
                BreakObject_C.ApplyFields(this.segm.GetImage(), this.tempsegm, this.count, codeByte, objectsPairsPtr, pairsPtr, (objectCount));
                // Both native copies are released right after ApplyFields returns.
                Mv3DMath.FreeNative(objectsPairsPtr);
                Mv3DMath.FreeNative(pairsPtr);
            }
        }

        /// <summary>
        /// Frees each entry's plane, read from the entry's first field, and then the table. The
        /// null check and reset make a second call do nothing.
        /// </summary>
        unsafe void Free()
        {
            int entryOffset;
            if (this.tempsegm == null)
                return;
            int sliceIndex = 0;
            if (0 < this.count)
            {
                entryOffset = 0;
                do
                {
                    Mv3DMath.FreeNative(*((byte**)(((void*)((long)this.tempsegm + entryOffset)))));
                    sliceIndex++;
                    entryOffset += sizeof(cimage);
                }
                while ((sliceIndex < this.count));
            }
            Mv3DMath.FreeNative(this.tempsegm);
            this.tempsegm = null;
        }

        /// <summary>
        /// Runs Dispose(false), which frees only the native scratch memory and leaves the caches
        /// alone.
        /// </summary>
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
            if (disposing)
            {
                if (this.source != null)
                    this.source.Dispose();
                this.segm.Dispose();
            }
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
