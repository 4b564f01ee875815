/*
 * Keeps a segmentation series, and optionally a source series, in native buffer caches, and
 * allocates one scratch byte plane per slice sized from the first segmentation image.
 * VesselSegment first runs RadiusSolver.CollapseThreshold over the scratch planes with bounds 0
 * and 255 and the given threshold. It then passes the planes, the segmentation images and code to
 * the AcceptThreshold of the class chosen by the source pixel format. DetachBrunch and
 * AcceptDetach forward the graph fields and segmentation images to RadiusSolver.
 * GetTemporaryImages exposes the scratch planes as Y-format images, and disposing frees only the
 * scratch memory.
 */
#pragma warning disable 108

namespace Welsario.Math.MV3DMath
{
    using System;
    using System.Runtime.InteropServices;
    using Welsario.Imaging;

    public unsafe class VesselDetectionClass : IDisposable
    {
        /// <summary>
        /// The slice count comes from sourceSeries, while plane width and height come from
        /// segmSeries[0]. tempsegm therefore holds one plane per source slice.
        /// </summary>
        public VesselDetectionClass(IImageBuffer[] sourceSeries, IImageBuffer[] segmSeries)
        {
            if (sourceSeries != null)
                source = new NativeBuffersCache(sourceSeries);
            segm = new NativeBuffersCache(segmSeries);

            // mode is 1, 2 or 3 for Y, Y2 or sY2. Other formats leave it 0, and VesselSegment then
            // runs only the threshold step.
            if (sourceSeries[0].Format == PixelFormat.Y)
                mode = 1;
            if (sourceSeries[0].Format == PixelFormat.Y2)
                mode = 2;
            if (sourceSeries[0].Format == PixelFormat.sY2)
                mode = 3;

            int imageCount = sourceSeries.Length;
            this.count = imageCount;
            uint bytes;
            // Above 0x0fffffff entries, uint.MaxValue bytes are requested instead of the product.
            if ((uint)imageCount <= 0x0fffffff)
            {
                bytes = (uint)imageCount * (uint)sizeof(cimage);
            }
            else
            {
                bytes = uint.MaxValue;
            }
            this.tempsegm = (cimage*)Mv3DMath.AllocateNative(bytes);
            this.width = segmSeries[0].Width;
            this.height = segmSeries[0].Height;
            this.size = this.width * this.height;
            for (int i = 0; i < this.count; i++)
            {
                // Uses the cimage entry layout: plane pointer, then width, height and size.
                cimage* entry = this.tempsegm + i;
                entry->width = this.width;
                entry->height = this.height;
                entry->size = this.size;
                entry->data = (byte*)Mv3DMath.AllocateNative((uint)this.size);
            }
            this.advancedprocess = false;
            // TreeGraph starts null and is passed as it stands to DetachBrunch and AcceptDetach.
            this.TreeGraph = null;
        }

        /// <summary>
        /// Builds one Image per scratch plane, in slice order, with stride equal to width and the
        /// plane's native pointer as data.
        /// </summary>
        public Image[] GetTemporaryImages()
        {
            Image[] images = new Image[this.count];
            for (int i = 0; i < this.count; i++)
            {
                IntPtr data = new IntPtr(this.tempsegm[i].data);
                images[i] = new Image((IImageBuffer)new ImageBuffer(this.width, this.height, this.width, PixelFormat.Y, data));
            }
            return images;
        }

        public void VesselSegment(int code, int threshold)
        {
            // The AcceptThreshold call below receives the scratch planes as they stand after this
            // step.
            RadiusSolver.CollapseThreshold(this.tempsegm, this.count, 0, 255, threshold);
            switch (this.mode)
            {
                case 1:
                    RadiusEstimator.AcceptThreshold(this.segm.GetImage(), this.tempsegm, this.count, (byte)code);
                    break;

                case 2:
                    RadiusCalculator.AcceptThreshold(this.segm.GetImage(), this.tempsegm, this.count, (byte)code);
                    break;

                case 3:
                    RadiusSolver.AcceptThreshold(this.segm.GetImage(), this.tempsegm, this.count, (byte)code);
                    break;
            }
        }

        public void DetachBrunch(int x, int y, int z, int code, int type)
        {
            // code is narrowed to a byte; for example, 300 becomes 44.
            RadiusSolver.DetachBrunch(this.Graph, this.TreeGraph, this.segm.GetImage(), x, y, z, (byte)code, type);
        }

        public void AcceptDetach()
        {
            RadiusSolver.AcceptDetach(this.Graph, this.segm.GetImage(), this.TreeGraph);
        }

        unsafe void Free()
        {
            // The null check and reset make repeated Dispose or finalizer calls free the planes
            // only once.
            if (this.tempsegm != null)
            {
                for (int i = 0; i < this.count; i++)
                {
                    Mv3DMath.FreeNative(this.tempsegm[i].data);
                }
                Mv3DMath.FreeNative(this.tempsegm);
                this.tempsegm = null;
            }
        }

        ~VesselDetectionClass()
        {
            this.Dispose(false);
        }

        int width;
        int height;
        int size;
        NativeBuffersCache source;
        NativeBuffersCache segm;
        unsafe cimage* tempsegm;
        int count;
        bool advancedprocess;
        unsafe graph* Graph;
        unsafe treegraphs* TreeGraph;
        byte code;
        int mode;
        #region IDisposable Members

        /// <summary>
        /// disposing is ignored, and the two caches are not disposed here.
        /// </summary>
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
