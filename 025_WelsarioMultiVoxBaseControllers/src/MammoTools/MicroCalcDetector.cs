/*
 * Finds and outlines small bright spots in an image using native routines. Detect derives a spot
 * size and a distance in pixels from the image scale and zeroes a shared 8-bit mask the size of
 * the image. It splits the image into 500-pixel tiles with an overlap margin and runs ProcessBlock
 * on all tiles in parallel, under a lock and with a progress form. Each tile runs native
 * segmentation on a float copy of its region and writes into the matching region of the mask. The
 * whole mask is then dilated, and its borders are drawn into filterDestBuffer at the image's
 * maximum value, with a routine chosen by pixel format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Welsario.Imaging;
using Welsario.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Utils;

namespace Welsario.MultiVox.BaseControllers.MammoTools
{
    public static class MicroCalcDetector
    {
        /// <summary>
        /// Native entry points, called with the Cdecl convention. Each handle from
        /// CreateMamoProcessing is sized to one tile and must be released with CloseMamoProcessing.
        /// </summary>
        [DllImport("Welsario.Native.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	    internal static extern IntPtr CreateMamoProcessing(int width, int height, float spotPix, float distancePix);

        [DllImport("Welsario.Native.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	    internal static extern void MamoSegmentation(
		    // mamo processing
		    IntPtr handle,
		    // images
		    IntPtr sourceImage,
		    IntPtr tempBuffer,
		    IntPtr sepTempBuf,
		    // segmentation
		    IntPtr segmPtr,
		    int segmPitch,
		    IntPtr maskBuff,
            bool isGreaterBrighter);  
        
        [DllImport("Welsario.Native.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	    internal static extern void CloseMamoProcessing(IntPtr handle);
  
        [DllImport("Welsario.Native.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	    internal static extern void MamoMorphology(
		    // source
		    IntPtr source,
		    int sourcePitch,
		    int width,
		    int height, 
		    // processing
		    int distancePix,
		    bool dilate);

        [DllImport("Welsario.Native.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	    internal static extern void SegmBorderDraw_Y2(
		    // source
		    IntPtr segm,
		    int segmPitch,
		    // destination
		    IntPtr dest,
		    int destPitch,
		    int width,
		    int height, 
		    // border params
		    int drawValue);

        [DllImport("Welsario.Native.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	    internal static extern void SegmBorderDraw_sY2(
		    // source
		    IntPtr segm,
		    int segmPitch,
		    // destination
		    IntPtr dest,
		    int destPitch,
		    int width,
		    int height, 
		    // border params
		    int drawValue);

        public static void Detect(Image image, ImageBuffer filterDestBuffer)
        {

            const int block_size = 500;

            // Both sizes are divided by Scale.Width to get pixels. Example: with Scale.Width 0.1,
            // spot_pix is 2.5, distance_pix is 30, and overlap is (int)(90 + 7.5) = 97.
            float spot_pix = 0.25f / image.Scale.Width;
            float distance_pix = 3.0f / image.Scale.Width;

            int overlap = (int)(3.0f * distance_pix + 3.0f * spot_pix);
            
            using (ImageBuffer segmImage = new ImageBuffer(image.Width, image.Height, PixelFormat.Y))
            { 
                // Starts from zeros, so any mask pixel that no tile writes stays 0 and gets no
                // border.
                segmImage.Initialize(0);

                // Locking on the type object lets only one Detect run its tile pass at a time in
                // the process.
                lock (typeof(MicroCalcDetector))
                {
                    using (ProgressForm progressForm = new ProgressForm())
                    {
                        progressForm.CanCancel = false;
                        BackProgressProcess progress = new BackProgressProcess(progressForm);

                        List<BlockProcessingInfo> blocks = new List<BlockProcessingInfo>();

                        // Image size divided by 500, plus one, covers any remainder. Example: a
                        // height of 1200 gives 3 rows, starting at 0, 500 and 1000. Tiles with no
                        // area are dropped inside ProcessBlock.
                        for (int y = 0; y < image.Height / block_size + 1; y++)
                            for (int x = 0; x < image.Width / block_size + 1; x++)
                                blocks.Add(new BlockProcessingInfo()
                                {
                                    block_size = block_size,
                                    distance_pix = distance_pix,
                                    image = image, overlap = overlap,
                                    segm_image = segmImage,
                                    spot_pix = spot_pix,
                                    x_bl = x,
                                    y_bl = y,
                                    bProgress = progress
                                });

                        // Each finished tile advances the progress by one, so the bar's maximum is
                        // the tile count.
                        progressForm.Maximum = blocks.Count;

                        progress.Process(delegate(object x)
                        {
                            // Tiles overlap by the margin, so neighbouring tiles write into shared
                            // edge regions of segmImage.
                            ParallelBatch<BlockProcessingInfo>.ParallelExec(
                                    blocks.ToArray(), ProcessBlock, 8);
                        }, null);
                    }
                }

                // Dilates the completed mask in place, with a distance of 5 pixels. It runs only
                // after all tiles have finished.
                MamoMorphology(segmImage.Pointer, segmImage.Pitch, segmImage.Width, segmImage.Height, 5, true);

                // Only Y2 and sY2 are drawn. Any other format throws, but only after the full
                // segmentation has already run.
                if (image.Format == PixelFormat.Y2)
                    SegmBorderDraw_Y2(
		                segmImage.Pointer, segmImage.Pitch, 
		                filterDestBuffer.Pointer, filterDestBuffer.Pitch,
		                filterDestBuffer.Width, filterDestBuffer.Height, 
		                image.Max);
                else if (image.Format == PixelFormat.sY2)
                    SegmBorderDraw_sY2(
		                segmImage.Pointer, segmImage.Pitch, 
		                filterDestBuffer.Pointer, filterDestBuffer.Pitch,
		                filterDestBuffer.Width, filterDestBuffer.Height, 
		                image.Max);
                else
                    throw new ArgumentException("Image must be Y2 or sY2");
            }
        }

        /// <summary>
        /// One value per tile. It carries the shared image, mask and progress references with the
        /// tile's grid position.
        /// </summary>
        private struct BlockProcessingInfo
        {
            public Image image;
            public float spot_pix;
            public float distance_pix;
            public int overlap;
            public int block_size;
            public ImageBuffer segm_image;
            public int x_bl;
            public int y_bl;
            public BackProgressProcess bProgress;
        }

        private static void ProcessBlock(BlockProcessingInfo bp)
        {
            // The tile is widened by the overlap on every side and clamped to the image. Example:
            // with a width of 1000, overlap 97 and x_bl 1, x_s is 403 and the width starts at 694.
            // Since 403 + 694 >= 1000, the width becomes 1000 - 403 - 1 = 596.
            int x_s = bp.x_bl * bp.block_size - bp.overlap;
            int y_s = bp.y_bl * bp.block_size - bp.overlap;

            if (x_s < 0)
                x_s = 0;
            if (y_s < 0)
                y_s = 0;

            int req_width = bp.block_size + 2 * bp.overlap;
            int req_height = bp.block_size + 2 * bp.overlap;

            if (x_s + req_width >= bp.image.Width)
                req_width = bp.image.Width - x_s - 1;
            if (y_s + req_height >= bp.image.Height)
                req_height = bp.image.Height - y_s - 1;

            // A tile with no area returns before any native handle or buffer is created.
            if (req_width <= 0 || req_height <= 0)
                return;

            IntPtr handle = CreateMamoProcessing(req_width, req_height, bp.spot_pix, bp.distance_pix);

            try
            {
                // Source and mask sub-images use the same rectangle, so the native output lands on
                // the pixels of the tile it was computed from.
                using (DirectBufferScope source_buf = DirectImageBufferProxy.GetBufferScope(bp.image.Data))
                {
                    using (ImageBuffer sourceBitBuf = source_buf.Buffer.GetSubImage(new System.Drawing.Rectangle(x_s, y_s, req_width, req_height)))
                    {
                        using (ImageBuffer segmBitBuf = bp.segm_image.GetSubImage(new System.Drawing.Rectangle(x_s, y_s, req_width, req_height)))
                        {
                            using (ImageBuffer detBuf = new ImageBuffer(sourceBitBuf.Width, sourceBitBuf.Height, PixelFormat.YF))
                            {
                                using (ImageBuffer tempBuf = new ImageBuffer(sourceBitBuf.Width, sourceBitBuf.Height, PixelFormat.YF))
                                {
                                    using (ImageBuffer maskBuf = new ImageBuffer(sourceBitBuf.Width, sourceBitBuf.Height, PixelFormat.Y))
                                    {
                                        using (ImageBuffer sepTempBuf = new ImageBuffer(sourceBitBuf.Width, sourceBitBuf.Height, PixelFormat.YF))
                                        {
                                            // Only tempBuf is zeroed here. detBuf is filled by the
                                            // conversion on the next line.
                                            tempBuf.Initialize(0); 

                                            // Converts the tile's source pixels to the float
                                            // format YF for the native segmentation.
                                            ImageConverters.Convert(sourceBitBuf, detBuf);
	    
	                                        // Writes the tile's result straight into its region of
	                                        // the shared mask, with true passed as
	                                        // isGreaterBrighter.
	                                        MamoSegmentation(handle,
					                                    detBuf.Pointer,
					                                    tempBuf.Pointer,
					                                    sepTempBuf.Pointer,
					                                    segmBitBuf.Pointer, segmBitBuf.Pitch,
					                                    maskBuf.Pointer, true);
                                        }
                                    }
                                }
                            }



                        }
                    }
                }
            }
            finally
            {
                // The native handle is closed even if conversion or segmentation throws.
                CloseMamoProcessing(handle);
            }
            // Runs only when the tile finished without an exception.
            bp.bProgress.SynchronizedProgress.Increment(1);
        }
    }
}
