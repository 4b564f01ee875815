/*
 * Applies per-slice binary morphology for one label code to a 3D segmentation series through
 * native routines. Each method allocates a native table with one slice pointer per frame, requires
 * every slice to be tightly packed, and frees the table in a finally block. Opening runs
 * contraction then enlargement on each slice, and Closing runs them in reverse. The work is done
 * in place in each slice's data, one slice after another, using the centre frame's width and
 * height for all slices.
 */
using System;
using Welsario.Framework;
using Welsario.Imaging;

namespace Welsario.Math.Segmentation.Morphology
{
    public class MorphologyMethods
    {
        /// <summary>
        /// Checks every slice's pitch and records its data pointer in the native table, which is
        /// freed when the loop ends or throws.
        /// </summary>
        public static unsafe void Erosion(Image3DSeries segmSeries, byte code, IProgress progress)
        {
            int size;
            int count = segmSeries.Count;
            int width = segmSeries.CenterFrame.Width;
            int height = segmSeries.CenterFrame.Height;
            if ((uint) count <= 0x3fffffff)
            {
                size = count * sizeof(byte*);
            }
            else
            {
                size = -1;
            }
            byte** pointers = (byte**) Module1.AllocateNative((uint) size);
            try
            {
                for (int i = 0; i < count; i++)
                {
                    if (segmSeries[i].Pitch != segmSeries[i].Width)
                    {
                        throw new NotSupportedException("Pitch must be equal to Width (NOT SUPPORTED YET)");
                    }
                    pointers[i] = (byte*) (void*) ((ImageBase) segmSeries[i]).Data.Pointer;
                }
            }
            finally
            {
                Module1.FreeNative((void*) pointers);
            }
        }

        public static unsafe void Opening(Image3DSeries segmSeries, byte code, int radius, IProgress progress)
        {
            int size;
            int count = segmSeries.Count;
            // The table takes one pointer per slice. Counts above 0x3fffffff are not multiplied, so
            // uint.MaxValue is requested instead of a wrapped small size.
            if ((uint) count <= 0x3fffffff)
            {
                size = count * sizeof(byte*);
            }
            else
            {
                size = -1;
            }
            byte** pointers = (byte**) Module1.AllocateNative((uint) size);
            try
            {
                int width = segmSeries.CenterFrame.Width;
                int height = segmSeries.CenterFrame.Height;
                for (int i = 0; i < count; i++)
                {
                    // Pitch must equal Width because the native calls receive only a pointer,
                    // width and height. A slice that fails this check throws after the earlier
                    // slices have already been changed.
                    if (segmSeries[i].Pitch != segmSeries[i].Width)
                    {
                        throw new NotSupportedException("Pitch must be equal to Width (NOT SUPPORTED YET)");
                    }
                    void* pointer = (void*) ((ImageBase) segmSeries[i]).Data.Pointer;
                    byte** slot = pointers + i;
                    *slot = (byte*) pointer;
                    // Contraction runs first, then enlargement of the same slice, with the same
                    // code and radius.
                    Module1.Morphology_Contraction((byte*) pointer, width, height, code, radius);
                    Module1.Morphology_Enlargement((byte*) *slot, width, height, code, radius);
                }
            }
            finally
            {
                Module1.FreeNative((void*) pointers);
            }
        }

        public static unsafe void Closing(Image3DSeries segmSeries, byte code, int radius, IProgress progress)
        {
            int size;
            int count = segmSeries.Count;
            if ((uint) count <= 0x3fffffff)
            {
                size = count * sizeof(byte*);
            }
            else
            {
                size = -1;
            }
            byte** pointers = (byte**) Module1.AllocateNative((uint) size);
            try
            {
                int width = segmSeries.CenterFrame.Width;
                int height = segmSeries.CenterFrame.Height;
                for (int i = 0; i < count; i++)
                {
                    if (segmSeries[i].Pitch != segmSeries[i].Width)
                    {
                        throw new NotSupportedException("Pitch must be equal to Width (NOT SUPPORTED YET)");
                    }
                    void* pointer = (void*) ((ImageBase) segmSeries[i]).Data.Pointer;
                    byte** slot = pointers + i;
                    *slot = (byte*) pointer;
                    // The order is reversed from Opening: enlargement runs first, then
                    // contraction, for each slice.
                    Module1.Morphology_Enlargement((byte*) pointer, width, height, code, radius);
                    Module1.Morphology_Contraction((byte*) *slot, width, height, code, radius);
                }
            }
            finally
            {
                Module1.FreeNative((void*) pointers);
            }
        }
    }
}
