/*
 * Prepares per-slice position tables for an image series and passes them, together with a 4×4
 * matrix, to per-format routines that receive one destination image per call.
 * TransformSeriesToSeries caches the source series (with order) and the destination series, and
 * copies one position per slice into a native table. From consecutive positions it derives
 * per-slice Z bounds and inverse Z gaps. Transform copies the matrix into native memory and
 * dispatches on the source pixel format. SeriesSmoother works on float planes: Smooth filters and
 * halves a plane and leaves a residual in source, Restore scales that residual and adds the
 * interpolated coarse plane back, and DiffusionIteration takes one explicit gradient-weighted
 * diffusion step.
 */
#pragma warning disable 108

namespace Welsario.Math.MV3DMath
{
    using System;
    using System.Runtime.InteropServices;
    using Welsario.Math;
    using Microsoft.Win32;
    using Welsario.Imaging;
    using SlimDX;


    public unsafe class TransformSeriesToSeries : IDisposable
    {
        /// <summary>
        /// order is passed to the source cache only. v3 must hold at least sourceSeries.Length
        /// positions, one per slice, and zerro is stored for every Transform call.
        /// </summary>
        public TransformSeriesToSeries(IImageBuffer[] sourceSeries, IImageBuffer[] destSeries, Vector3[] v3, int[] order, int zerro)
        {
            source = new NativeBuffersCache(sourceSeries, order);
            dest = new NativeBuffersCache(destSeries);
            // mode is 1, 2 or 3 when the first source image is Y, Y2 or sY2. Any other format
            // leaves it 0, and Transform then does nothing.
            if (sourceSeries[0].Format == PixelFormat.Y)
                mode = 1;
            if (sourceSeries[0].Format == PixelFormat.Y2)
                mode = 2;
            if (sourceSeries[0].Format == PixelFormat.sY2)
                mode = 3;

            int sliceIndex;
            vector3* vector3Ptr;
            void* voidPtr1;
            int transformiSize;
            vector3* vector3Ptr2;
            float* singlePtr;
            void* voidPtr;
            float inverseZGap;
            float zGap;
            vector3* sourceImagePos3dPatientCc1;
            int transformiCount;
            uint transformmSize;
            int transformmCount;
            uint transformpSize;
            int transformpCount;
            uint transformSize;
            uint unsignedSliceCount;
            int sliceCount = sourceSeries.Length;
            this.count = sliceCount;
            this.zerro = zerro;
            unsignedSliceCount = (uint) sliceCount;
            // Each vector3 takes 12 bytes; counts above 0x15555555 request uint.MaxValue bytes
            // rather than the multiplied size.
            if (unsignedSliceCount <= 0x15555555)
            {
                transformSize = unsignedSliceCount * 12;
            }
            else
            {
                transformSize = uint.MaxValue;
            }
            this.transform = (vector3*)Mv3DMath.AllocateNative(transformSize);
            transformpCount = this.count;
            // The three float tables hold count entries of 4 bytes each, with the same
            // uint.MaxValue fallback above 0x3fffffff.
            if (((uint) transformpCount) <= 0x3fffffff)
            {
                transformpSize = ((uint) transformpCount) << 2;
            }
            else
            {
                transformpSize = uint.MaxValue;
            }
            this.transformp = (float*)Mv3DMath.AllocateNative(transformpSize);
            transformmCount = this.count;
            if (((uint) transformmCount) <= 0x3fffffff)
            {
                transformmSize = ((uint) transformmCount) << 2;
            }
            else
            {
                transformmSize = uint.MaxValue;
            }
            this.transformm = (float*)Mv3DMath.AllocateNative(transformmSize);
            transformiCount = this.count;
            if (((uint) transformiCount) <= 0x3fffffff)
            {
                transformiSize = transformiCount << 2;
            }
            else
            {
                // When cast to uint, -1 becomes uint.MaxValue, matching the other fallbacks.
                transformiSize = -1;
            }
            voidPtr1 = Mv3DMath.AllocateNative((uint) transformiSize);
            this.transformi = (float*)voidPtr1;
            sliceIndex = 0;
            if (0 < this.count)
            {
                int copyCount = this.count;
                vector3Ptr = this.transform;
                // Copies X, Y and Z of each position into the 12-byte entries at offsets 0, 4 and
                // 8.
                do
                {
                    vector3Ptr->x = v3[sliceIndex].X;
                    *(((float*)(((void*)((long)vector3Ptr + 4L)))) + 0) = v3[sliceIndex].Y;
                    *(((float*)(((void*)((long)vector3Ptr + 4L)))) + 1) = v3[sliceIndex].Z;
                    sliceIndex++;
                    vector3Ptr = (vector3*)((void*)((long)vector3Ptr + 12L));
                }
                while ((sliceIndex < copyCount));
            }
            // For each gap k between slices k and k+1, sourceImagePos3dPatientCc1 points at Z of
            // slice k+1 and vector3Ptr at Z of slice k (offsets 20 and 8 from the table start).
            // The loop sets transformp[k]=Z[k+1], transformm[k+1]=Z[k+1] and
            // transformi[k]=1/(Z[k+1]−Z[k]).
            if (1 < this.count)
            {
                vector3Ptr2 = this.transform;
                singlePtr = (float*)((void*)((long)this.transformm + 4L));
                voidPtr = voidPtr1;
                sourceImagePos3dPatientCc1 = (vector3*)((void*)((long)vector3Ptr2 + 20L));
                vector3Ptr = (vector3*)((void*)((long)vector3Ptr2 + 8L));
                // voidPtr walks transformi; adding this byte difference addresses the same index
                // in transformp, so one cursor serves both tables.
                int transformpOffset = (
                    ((int) ((long)this.transformp)) - ((int) ((long)voidPtr1))
                );
                int gapCount = this.count - 1;
                // Runs count−1 times, once per gap, advancing every cursor by one float or one
                // 12-byte entry.
                do
                {
                    *((float*)((void*)((long)voidPtr + (long)transformpOffset))) = *(float*)sourceImagePos3dPatientCc1;
                    *singlePtr = *(float*)sourceImagePos3dPatientCc1;
                    zGap = (float)((
                        (double)*(float*)sourceImagePos3dPatientCc1) - ((double)*(float*)vector3Ptr)
                    );
                    // A zero or negative gap gets an inverse of 0 instead of a division. Z {0,2,5}
                    // gives transformi starting {0.5, 0.333…}, while Z {0,0} gives 0.
                    if (zGap > 0f)
                    {
                        inverseZGap = (float)((double) 1 / ((double)zGap));
                    }
                    else
                    {
                        inverseZGap = (float)((double) 0f);
                    }
                    *((float*) voidPtr) = inverseZGap;
                    singlePtr = (float*)((void*)((long)singlePtr + 4L));
                    voidPtr = (void*)((long)voidPtr + 4L);
                    sourceImagePos3dPatientCc1 = (vector3*)((void*)((long)sourceImagePos3dPatientCc1 + 12L));
                    vector3Ptr = (vector3*)((void*)((long)vector3Ptr + 12L));
                }
                while ((--gapCount) > 0);
            }
            // These writes open the outer bounds: the last transformp entry becomes 100000 and
            // transformm[0] becomes -100000. With Z {0,2,5}, transformm is {-100000,2,5} and
            // transformp is {2,5,100000}, so entry k spans Z[k] to Z[k+1] with open ends. With a
            // single slice, both bounds land on entry 0, and the gap loop never sets the last
            // transformi entry.
            voidPtr = ((void*)((long)this.transformp + (long)(this.count * 4L)));
            *((float*)((void*)((long)voidPtr - 4L))) = 100000f;
            *(this.transformm) = -100000f;
            // 64 bytes hold the 16 floats that Transform copies from the Matrix.
            this.matrix = (float*)Mv3DMath.AllocateNative(0x40);
        }


        /// <summary>
        /// frame selects the destination image. Each image descriptor is sizeof(image) bytes wide, so frame
        /// must lie within the destination series.
        /// </summary>
        public unsafe void Transform(int frame, Matrix tmatrix)
        {

            *this.matrix = tmatrix.M11;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 0) = tmatrix.M12;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 1) = tmatrix.M13;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 2) = tmatrix.M14;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 3) = tmatrix.M21;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 4) = tmatrix.M22;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 5) = tmatrix.M23;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 6) = tmatrix.M24;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 7) = tmatrix.M31;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 8) = tmatrix.M32;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 9) = tmatrix.M33;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 10) = tmatrix.M34;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 11) = tmatrix.M41;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 12) = tmatrix.M42;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 13) = tmatrix.M43;
            *(((float*)(((void*)((long)this.matrix + 4L)))) + 14) = tmatrix.M44;
            // The matrix was copied just above, row by row, from M11…M44 into matrix[0..15].
            // Format 1 (Y) goes to FirstSliceLocator, 2 (Y2) to FirstSliceSearch and 3 (sY2) to
            // FirstSliceProbe. Each receives every source image, the shared Z tables, zerro and
            // frame.
            switch (this.mode)
            {
                case 1:
                    FirstSliceLocator.Transform(source.GetImage(), this.count, (image*)((void*)((long)dest.GetImage() + (long)(frame * sizeof(image)))), this.zerro, this.transform, this.transformp, this.transformm, this.transformi, this.matrix, frame);
                    break;

                case 2:
                    FirstSliceSearch.Transform(source.GetImage(), this.count, (image*)((void*)((long)dest.GetImage() + (long)(frame * sizeof(image)))), this.zerro, this.transform, this.transformp, this.transformm, this.transformi, this.matrix, frame);
                    break;

                case 3:
                    FirstSliceProbe.Transform(source.GetImage(), this.count, (image*)((void*)((long)dest.GetImage() + (long)(frame * sizeof(image)))), this.zerro, this.transform, this.transformp, this.transformm, this.transformi, this.matrix, frame);
                    break;

            }
        }

        /// <summary>
        /// Releases the five native tables; the source and dest caches are not disposed here.
        /// </summary>
        unsafe void Free()
        {
            Mv3DMath.FreeNative(this.transform);
            Mv3DMath.FreeNative(this.transformp);
            Mv3DMath.FreeNative(this.transformm);
            Mv3DMath.FreeNative(this.transformi);
            Mv3DMath.FreeNative(this.matrix);
        }

        /// <summary>
        /// Runs the same release as Dispose, through Dispose(false).
        /// </summary>
        ~TransformSeriesToSeries()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// One 12-byte X, Y, Z entry per slice, in the order copied from v3.
        /// </summary>
        unsafe vector3* transform;
        /// <summary>
        /// Upper Z bound per slice: the next slice's Z, or 100000 for the last slice.
        /// </summary>
        unsafe float* transformp;
        /// <summary>
        /// Lower Z bound per slice: its own Z, or -100000 for the first slice.
        /// </summary>
        unsafe float* transformm;
        /// <summary>
        /// Inverse Z gap to the next slice, or 0 when that gap is not positive.
        /// </summary>
        unsafe float* transformi;
        /// <summary>
        /// The 16 floats of the latest Transform matrix, row by row.
        /// </summary>
        unsafe float* matrix;

        NativeBuffersCache source;
        NativeBuffersCache dest;
        int count;
        int mode;
        /// <summary>
        /// Stored by the constructor and passed unchanged to each Transform call.
        /// </summary>
        int zerro;
        #region IDisposable Members

        /// <summary>
        /// disposing is ignored, so Dispose and the finalizer both free only the native tables.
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

internal partial class SeriesSmoother
{

public SeriesSmoother()
{
}

/// <summary>
/// Filters source with the 1-D kernel core along rows and then along columns, keeping every second
/// output, and writes the newwidth×newheight result to dest. Source is then overwritten with itself
/// minus an interpolated upsampling of dest. tempplane holds the row pass and needs newwidth×height
/// floats. The unchecked writes in the last pass need newwidth ≤ (width+1)/2 and newheight ≤
/// (height+1)/2.
/// </summary>
public static unsafe void Smooth(float* source, float* dest, float* tempplane, int width, int height, int newwidth, int newheight, float* core, int id, int coresize)
{
    int i;
    int ii;
    int iii;
    float sum;
    int yy;
    int yyy;
    float* sourcePtr;
    float* sourcePPtr;
    float* sourcePMPtr;
    int size;
    int tempheight;
    int sourceindex;
    int destindex;
    int wh2;
    int imagesize;
    int sourcesize;
    int destpindex;
    int destindex_;
    int n;
    int destindex_max;
    {
        sourceindex = 0;
        destindex = 0;
        imagesize = newwidth * height;
        sourcesize = width * height;
        // In the row pass, output j of each row sums coresize taps starting at column 2j−id, with
        // columns clamped to 0…width−1. With id=2 and coresize=5, j=0 reads columns 0,0,0,1,2 and
        // j=1 reads columns 0…4.
        if (0 < height)
        {
            {
                n = height;
                do
                {
                    if (0 < newwidth)
                    {
                        destindex_max = newwidth;
                        yy = -id;
                        do
                        {
                            sum = 0f;
                            ii = yy;
                            iii = 0;
                            if (0 < coresize)
                            {
                                do
                                {
                                    i = ii;
                                    if (ii < 0)
                                    {
                                        i = 0;
                                    }
                                    if (ii >= width)
                                    {
                                        i = width - 1;
                                    }
                                    sum = (((float)*((float*)source + (i + sourceindex))) * *(core + iii)) + sum;
                                    ii = ii + 1;
                                    iii = iii + 1;

                                } while (iii < coresize);
                            }
                            *((float*)tempplane + destindex) = sum;
                            destindex = destindex + 1;
                            // Stepping two source columns per output is what halves the width.
                            yy = yy + 2;

                        } while ((--destindex_max) != 0);
                    }
                    sourceindex = width + sourceindex;

                } while ((--n) != 0);
            }
        }
        destpindex = 0;
        destindex_ = 0;
        // In the column pass on tempplane, output row r starts at row 2r−id and steps down one
        // tempplane row (newwidth floats) per tap.
        if (0 < newheight)
        {
            {
                wh2 = (newwidth * 2);
                n = newheight;
                do
                {
                    i = 0;
                    if (0 < newwidth)
                    {
                        destindex_max = newwidth;
                        yy = destpindex - (newwidth * id);
                        do
                        {
                            sum = 0f;
                            ii = yy;
                            iii = 0;
                            if (0 < coresize)
                            {
                                do
                                {
                                    yyy = ii;
                                    // Taps above the top use the same column of row 0; taps at or
                                    // past imagesize (newwidth×height) use the same column of the
                                    // last row.
                                    if (ii < 0)
                                    {
                                        yyy = i;
                                    }
                                    if (yyy >= imagesize)
                                    {
                                        yyy = i + (imagesize - newwidth);
                                    }
                                    sum = (((float)*((float*)tempplane + yyy)) * *(core + iii)) + sum;
                                    ii = newwidth + ii;
                                    iii = iii + 1;

                                } while (iii < coresize);
                            }
                            *((float*)dest + destindex_) = sum;
                            destindex_ = destindex_ + 1;
                            i = i + 1;
                            yy = yy + 1;

                        } while ((--destindex_max) != 0);
                    }
                    // wh2 advances two tempplane rows per output row, which halves the height.
                    destpindex = wh2 + destpindex;

                } while ((--n) != 0);
            }
        }
        // In the residual pass, each dest value d at (ii,i) covers source pixels (2ii,2i) and
        // their right, lower and diagonal neighbours. Interior pixels lose the average of the 2 or
        // 4 nearest dest values, and edge pixels lose d itself. For a dest row {4,8}, source[0]
        // loses 4 and source[1] loses (4+8)/2=6.
        sourceindex = 0;
        destindex = 0;
        size = newwidth - 1;
        tempheight = newheight - 1;
        i = 0;
        if (0 < newheight)
        {
            {
                wh2 = width * 2;
                do
                {
                    ii = 0;
                    if (0 < newwidth)
                    {
                        do
                        {
                            yy = ii << 1;
                            // (yy, 2i) is the top-left source pixel of the 2×2 block under dest
                            // value (ii,i).
                            sourcePtr = ((float*)source + (yy + sourceindex));
                            *((float*)sourcePtr) = sourcePtr[0] - *((float*)dest + destindex);
                            if (ii < size)
                            {
                                *((float*)sourcePtr + 1) = sourcePtr[1] - (dest[destindex + 1] + dest[destindex]) / 2f;
                            }
                            else if ((yy + 1) < width)
                            {
                                *((float*)sourcePtr + 1) = *((float*)sourcePtr + 1) - dest[destindex];
                            }
                            // On the last dest row, the source row below, if it exists, subtracts
                            // only horizontal averages, since there is no next dest row.
                            if (i < tempheight)
                            {
                                sourcePPtr = ((float*)source + (width + sourceindex + yy));
                                sourcePPtr[0] -= (dest[destindex] + dest[destindex + newwidth]) / 2f;
                                if (ii < size)
                                {
                                    *((float*)sourcePPtr + 1) = sourcePPtr[1] - ((*((float*)dest + destindex)) + ((float)*((float*)dest + destindex + newwidth)) + ((float)*((float*)dest + destindex + 1)) + dest[destindex + newwidth + 1]) / 4f;
                                }
                                else if ((yy + 1) < width)
                                {
                                    *((float*)sourcePPtr + 1) = sourcePPtr[1] - (((float)*((float*)dest + destindex)) + ((float)*((float*)dest + destindex + newwidth))) / 2f;
                                }
                            }
                            else if ((width + sourceindex) < sourcesize)
                            {
                                sourcePMPtr = ((float*)source + (width + sourceindex + yy));
                                *((float*)sourcePMPtr) = ((float)*((float*)sourcePMPtr)) - ((float)*((float*)dest + destindex));
                                if (ii < size)
                                {
                                    *((float*)sourcePMPtr + 1) = ((float)*((float*)sourcePMPtr + 1)) - ((*((float*)dest + destindex + 1)) + ((float)*((float*)dest + destindex))) / 2f;
                                }
                                else if ((yy + 1) < width)
                                {
                                    *((float*)sourcePMPtr + 1) = ((float)*((float*)sourcePMPtr + 1)) - ((float)*((float*)dest + destindex));
                                }
                            }
                            destindex = destindex + 1;

                        } while ((++ii) < newwidth);
                    }
                    sourceindex = wh2 + sourceindex;

                } while ((++i) < newheight);
            }
        }
        return;

    }

}

/// <summary>
/// Scales each source pixel covered by dest by alpha, then adds the same interpolated dest values
/// that Smooth subtracts. With alpha=1 and the dest Smooth produced, source returns to its values
/// before Smooth's residual pass, up to float rounding. The same size limits apply: newwidth ≤
/// (width+1)/2 and newheight ≤ (height+1)/2.
/// </summary>
public static unsafe void Restore(float* source, float* dest, float* tempplane, int width, int height, int newwidth, int newheight, float* core, int id, int coresize, float alpha)
{
    int spindex;
    int dsindex;
    int size;
    int tempheight;
    int i;
    int index;
    int sourceindex_;
    int tempsourceindex;
    float* sourcePtr;
    float* sourcePPtr;
    float* sourcePMPtr;
    int wh2;
    int imagesize;
    int destindex_max;
    {
        imagesize = width * height;
        spindex = 0;
        dsindex = 0;
        size = newwidth - 1;
        tempheight = newheight - 1;
        i = 0;
        if (0 < newheight)
        {
            {
                wh2 = width * 2;
                do
                {
                    index = 0;
                    if (0 < newwidth)
                    {
                        destindex_max = newwidth;
                        do
                        {
                            // sourceindex_ is the even source column 2·index, and spindex advances
                            // two source rows per dest row.
                            sourceindex_ = index << 1;
                            tempsourceindex = sourceindex_ + spindex;
                            sourcePtr = ((float*)source + tempsourceindex);
                            *((float*)sourcePtr) = ((float)alpha * *((float*)sourcePtr));
                            // The right-hand column is touched only when it exists, which covers
                            // odd widths.
                            if ((sourceindex_ + 1) < width)
                            {
                                *((float*)sourcePtr + 1) = ((float)*((float*)sourcePtr + 1)) * alpha;
                            }
                            // The lower row is scaled only when it lies inside the image.
                            if ((width + spindex) < imagesize)
                            {
                                sourcePPtr = ((float*)source + (width + spindex + sourceindex_));
                                *((float*)sourcePPtr) = ((float)*((float*)sourcePPtr)) * alpha;
                                if ((sourceindex_ + 1) < width)
                                {
                                    *((float*)sourcePPtr + 1) = ((float)*((float*)sourcePPtr + 1)) * alpha;
                                }
                            }
                            *((float*)sourcePtr) = ((float)*((float*)sourcePtr)) + ((float)*((float*)dest + dsindex));
                            if (index < size)
                            {
                                *((float*)sourcePtr + 1) = (((float)*((float*)dest + dsindex + 1)) + ((float)*((float*)dest + dsindex))) / 2f + ((float)*((float*)sourcePtr + 1));
                            }
                            else if ((sourceindex_ + 1) < width)
                            {
                                *((float*)sourcePtr + 1) = ((float)*((float*)sourcePtr + 1)) + ((float)*((float*)dest + dsindex));
                            }
                            // The interpolation mirrors Smooth: vertical and four-way averages
                            // while a next dest row exists, and horizontal-only averages on the
                            // last dest row.
                            if (i < tempheight)
                            {
                                sourcePPtr = ((float*)source + (width + spindex + sourceindex_));
                                *((float*)sourcePPtr) = ((dest[dsindex + newwidth] + dest[dsindex]) / 2f + sourcePPtr[0]);
                                if (index < size)
                                {
                                    *((float*)sourcePPtr + 1) = ((dest[dsindex + newwidth] + ((float)*((float*)dest + dsindex)) + ((float)*((float*)dest + dsindex + 1)) + (float)*((float*)dest + dsindex + newwidth + 1)) / 4f + ((float)*((float*)sourcePPtr + 1)));
                                }
                                else if ((sourceindex_ + 1) < width)
                                {
                                    *((float*)sourcePPtr + 1) = ((dest[dsindex] + (float)*((float*)dest + dsindex + newwidth)) / 2f + ((float)*((float*)sourcePPtr + 1)));
                                }
                            }
                            else if ((width + spindex) < imagesize)
                            {
                                sourcePMPtr = ((float*)source + (width + spindex + sourceindex_));
                                *((float*)sourcePMPtr) = ((float)*((float*)sourcePMPtr)) + ((float)*((float*)dest + dsindex));
                                if (index < size)
                                {
                                    *((float*)sourcePMPtr + 1) = ((dest[dsindex + 1] + ((float)*((float*)dest + dsindex))) / 2f + ((float)*((float*)sourcePMPtr + 1)));
                                }
                                else if ((sourceindex_ + 1) < width)
                                {
                                    *((float*)sourcePMPtr + 1) = ((float)*((float*)sourcePMPtr + 1)) + ((float)*((float*)dest + dsindex));
                                }
                            }
                            index = index + 1;
                            dsindex = dsindex + 1;

                        } while ((--destindex_max) != 0);
                    }
                    spindex = wh2 + spindex;

                } while ((++i) < newheight);
            }
        }
        return;
    }

}

/// <summary>
/// Writes one explicit diffusion step of source into dest, each width×height floats. Every interior
/// pixel gains dt times the sum of four directed differences d, each weighted by exp(K·(d²+c²)),
/// where c is the central difference across that direction. A negative K makes the weight shrink as
/// gradients grow. dest must not overlap source, because neighbours are always read from source.
/// </summary>
public static unsafe void DiffusionIteration(float* source, float* dest, int width, int height, float dt, float K)
{
    int zero;
    int i;
    int index;
    float flux = 0f;
    float gradmag;
    float centrGrad;
    float diffGrad;
    float* uNptr;
    float* uSptr;
    {
        index = 0;
        zero = 0;
        if (0 < height)
        {
            do
            {
                i = 0;
                if (0 < width)
                {
                    // uSptr and uNptr track the pixels one row before and one row after index.
                    uSptr = ((float*)source + (index - width));
                    uNptr = ((float*)source + (index + width));
                    do
                    {
                        // Pixels in the first or last row or column are not diffused; they copy
                        // source unchanged.
                        if ((zero == 0) || (i == 0) || (zero == (height - 1)) || (i == (width - 1)))
                        {
                            *((float*)dest + index) = ((float)*((float*)source + index));
                        }
                        else
                        {
                            // The east and west differences share the vertical central difference
                            // in their weights.
                            diffGrad = source[index + 1] - source[index];
                            centrGrad = (*uNptr - *uSptr) / 2f;
                            gradmag = centrGrad * centrGrad;
                            flux = (float)System.Math.Exp((diffGrad * diffGrad + gradmag) * K) * diffGrad;
                            diffGrad = source[index] - source[index - 1];
                            flux = flux - ((float)System.Math.Exp((diffGrad * diffGrad + gradmag) * K) * diffGrad);
                            // The differences to the adjacent rows share the horizontal central
                            // difference instead.
                            diffGrad = (((float)*((float*)source + index + 1)) - ((float)*((float*)source + (index - 1)))) / 2f;
                            centrGrad = *uNptr - ((float)*((float*)source + index));
                            flux = (float)System.Math.Exp((centrGrad * centrGrad + diffGrad * diffGrad) * K) * centrGrad + flux;
                            centrGrad = ((float)*((float*)source + index)) - *uSptr;
                            // Example: u=10 with every neighbour 10 except east 12, K=0 and
                            // dt=0.25. Every weight is 1, flux=2−0+0−0=2, and dest=10.5.
                            flux = flux - ((float)System.Math.Exp((centrGrad * centrGrad + diffGrad * diffGrad) * K) * centrGrad);
                            *((float*)dest + index) = flux * dt + ((float)*((float*)source + index));
                        }
                        index++;
                        uNptr = ((float*)uNptr + 1);
                        uSptr = ((float*)uSptr + 1);

                    } while ((++i) < width);
                }
                // zero counts rows, while i counts columns within a row.
                zero++;

            } while ((zero) < height);
        }
        return;
    }

}
} // class SeriesSmoother
