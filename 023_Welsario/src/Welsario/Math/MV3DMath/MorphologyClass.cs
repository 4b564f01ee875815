/*
 * Holds a source series and a segmentation series for native filtering. The constructor builds a
 * normalised Gaussian kernel from the radius and allocates scratch planes sized to the first
 * image. Each filtering call hands those shared buffers, the kernel and the native image records
 * to BlockFilters, LiftingTransforms or SeriesSmoother. The source series may be null; then only
 * the segmentation methods do work, while MUSICA and AnisotropicDiffusion call nothing. The native
 * memory stays allocated until Dispose.
 */
using System;
using System.Runtime.InteropServices;

using Welsario.Imaging;

namespace Welsario.Math.MV3DMath
{
    public unsafe class MorphologyClass : IDisposable
    {
        int id;
        int coresize;
        float corew;
        float* core;
        /// <summary>
        /// block holds coresize plane buffers, one per kernel tap, and tempplane2 holds three;
        /// every plane buffer is width*height shorts.
        /// </summary>
        void** block;
        void* tempplane;
        void** tempplane2;
        NativeBuffersCache source;
        NativeBuffersCache segm;
        float radius;
        /// <summary>
        /// mode is 1, 2 or 3 for source format Y, Y2 or sY2, and stays 0 for any other format or a
        /// null source.
        /// </summary>
        int mode;
        public MorphologyClass(Imaging.IImageBuffer[] sourceSeries, Imaging.IImageBuffer[] segmSeries, float in_radius)
        {
            if (sourceSeries != null) source = new NativeBuffersCache(sourceSeries);
            segm = new NativeBuffersCache(segmSeries);
            if (sourceSeries != null)
            {
                if (sourceSeries[0].Format == PixelFormat.Y) mode = 1;
                if (sourceSeries[0].Format == PixelFormat.Y2) mode = 2;
                if (sourceSeries[0].Format == PixelFormat.sY2) mode = 3;
            }
            this.radius = in_radius;
            // The radius is rounded up unless its fraction is under 0.05: 1.5 gives ri 2 and a
            // 5-tap kernel, while 2.02 gives 2.
            int ri = (int)(in_radius + 0.95);
            id = ri;
            coresize = ri * 2 + 1;
            corew = 0;
            int plsize;
            if (sourceSeries != null) plsize = sourceSeries[0].Width * sourceSeries[0].Height;
            else plsize = segmSeries[0].Width * segmSeries[0].Height;
            int csize = (ri * 2 + 1) * sizeof(float);
            core = (float*)Module1.AllocateNative((uint)csize);
            int j;
            // Gaussian taps exp(-t²) with t = offset/radius, each divided by their sum so they add
            // to 1. For radius 1.5 the raw taps are 0.169, 0.641, 1, 0.641, 0.169 (sum 2.620),
            // normalised to 0.065, 0.245, 0.382, 0.245, 0.065.
            for (j = 0; j < (ri * 2 + 1); j++)
            {
                float t, dr;
                t = (j - ri) / radius;
                dr = (float)System.Math.Exp(-1d * t * t);
                core[j] = dr;
                corew += dr;
            }
            int k;
            for (k = 0; k < coresize; k++)
                core[k] /= corew;
            int uplen;
            tempplane = Module1.AllocateNative((uint)(plsize * sizeof(short)));
            // Room for three pointers.
            tempplane2 = (void**)Module1.AllocateNative((uint)(sizeof(void*) * 3));
            for (k = 0; k != 3; k++) tempplane2[k] = Module1.AllocateNative((uint)(plsize * sizeof(short)));
            uplen = (ri * 2 + 1) * sizeof(void*);
            block = (void**)Module1.AllocateNative((uint)uplen);
            for (j = 0; j < ri * 2 + 1; j++)
            {
                block[j] = Module1.AllocateNative((uint)(plsize * sizeof(short)));
            }
        }
        public void SmoothPlane(Imaging.IImageBuffer[] destSeries, int nplane, int segmi)
        {
            // Each call wraps destSeries afresh and disposes the wrapper afterwards. The scratch
            // planes and kernel are shared by every call on this instance.
            NativeBuffersCache dest = new NativeBuffersCache(destSeries);
            BlockFilters.smoothsegmplane(dest.GetImage(), segm.GetImage(), nplane, tempplane, tempplane2, block, core, id, coresize, segmi);
            if (dest != null) dest.Dispose();
        }
        public void SmoothSegm(Imaging.IImageBuffer[] destSeries, int code)
        {
            NativeBuffersCache dest = new NativeBuffersCache(destSeries);
            BlockFilters.smoothsegm(dest.GetImage(), destSeries.Length, segm.GetImage(), tempplane, tempplane2, block, core, id, coresize, code);
            if (dest != null) dest.Dispose();
        }
        public void DilateSegm(Imaging.IImageBuffer[] destSeries, int code)
        {
            NativeBuffersCache dest = new NativeBuffersCache(destSeries);
            // Dilation and erosion get no kernel weights, only the half-width id and the length
            // coresize.
            BlockFilters.dilatesegm(dest.GetImage(), destSeries.Length, segm.GetImage(), tempplane, tempplane2, block, id, coresize, code);
            if (dest != null) dest.Dispose();

        }
        public void EroseSegm(Imaging.IImageBuffer[] destSeries, int code)
        {
            NativeBuffersCache dest = new NativeBuffersCache(destSeries);
            BlockFilters.erosesegm(dest.GetImage(), destSeries.Length, segm.GetImage(), tempplane, tempplane2, block, id, coresize, code);
            if (dest != null) dest.Dispose();
        }
        public void MUSICA(int c)
        {
            // Selects plane c, the c-th image record of the cache.
            if (mode == 1) LiftingTransforms.MultiScale(*(source.GetImage() + c), core, id, coresize);
            if (mode == 2) SeriesSmoother.MultiScale(*(source.GetImage() + c), core, id, coresize);
            if (mode == 3) BlockFilters.MultiScale(*(source.GetImage() + c), core, id, coresize);
        }
        public void AnisotropicDiffusion(int c, int Iterations, float K)
        {
            // Dispatches on the source format chosen in the constructor.
            if (mode == 1) LiftingTransforms.Diffusion(*(source.GetImage() + c), Iterations, K);
            if (mode == 2) SeriesSmoother.Diffusion(*(source.GetImage() + c), Iterations, K);
            if (mode == 3) BlockFilters.Diffusion(*(source.GetImage() + c), Iterations, K);
        }


        private void FreeBuffers()
        {
            // Each inner buffer is freed before the pointer array it is read from.
            Module1.FreeNative(core);
            for (int j = 0; j < coresize; j++)
            {
                Module1.FreeNative(block[j]);
            }
            Module1.FreeNative(block);
            Module1.FreeNative(tempplane);
            for (int i = 0; i != 3; i++)
            {
                Module1.FreeNative((void*)tempplane2[i]);
            }
            Module1.FreeNative(tempplane2);
        }

        #region IDisposable Members

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Native buffers are released only on this path.
            if (disposing)
            {
                if (source != null)
                    source.Dispose();
                segm.Dispose();
                FreeBuffers();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
