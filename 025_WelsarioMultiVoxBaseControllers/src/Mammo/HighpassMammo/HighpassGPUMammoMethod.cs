/*
 * Detects calcifications by treating the whole source image as one block, then builds a reduced
 * cluster plane. CalcMask allocates both output planes and describes one full-image block with
 * margin widths. ProcessMamoBlock then converts the block to float and high-passes it. It gets a
 * histogram and value range from native code, turns them into a threshold and runs native
 * segmentation into the full-size plane. Per-block inputs and results travel in a
 * MamoBlockProcessingInfo that each step reads and fills in turn. After the shared lock is
 * released, CreateColorMask derives the downscaled cluster plane from that segmentation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using Welsario.MultiVox.BaseControllers.Mammo.Containers;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo
{
	using Math = System.Math;
    public class HighpassGPUMammoMethod : ISegmMethod
    {
        private readonly HighpassParameters parameters;
        private readonly IProgress progress;
        /// <summary>
        /// The filter is supplied by the caller and is used once per CalcMask call in
        /// ProcessMamoBlock.
        /// </summary>
        private readonly IHighPassFilter highPass;
        /// <summary>
        /// This is the bin count for the native histogram. DetectHistogram maps a bin count j to
        /// j/1000 of the value range.
        /// </summary>
        private const int HistogramSize = 1000;

        /// <summary>
        /// Native code fills histogram with histSize bins built from the source and high-passed
        /// buffers. It writes the value range into result, which is read back as X = minimum and Y
        /// = maximum.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void MammoProcessHistogram(int blockWidth,
                                                         int blockHeight,
                                                         IntPtr sourceImage,
                                                         IntPtr tempBuffer,
                                                         [Out, MarshalAs(UnmanagedType.LPArray)] int[] histogram,
                                                         int histSize,
                                                         float spotPix,
                                                         ref NativePoint2D_Float result);

        /// <summary>
        /// segmPtr and segmPitch address the block's window in the full-size Calcifications plane.
        /// The four ints leftM..botM receive outArea's Left, Top, Width and Height as margin
        /// widths.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void MammoProcessCalcification(int blockWidth,
                                                             int blockHeight,
                                                             IntPtr sourceImage,
                                                             IntPtr tempBuffer,
                                                             IntPtr segmPtr,
                                                             int segmPitch,
                                                             int leftM, int topM, int rightM, int botM,
                                                             float spotPix,
                                                             float distancePix,
                                                             float threshold,
                                                             int spotsInGroup);

        /// <summary>
        /// Reads the full-size segmentation and fills the smaller destination plane. Width, height
        /// and pitch are given separately for each, so the two planes may differ in size.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void MammoColorMaskGeneration(IntPtr segmRes, int segmWidth, int segmHeight, int segmPitch,
                                                            IntPtr destRes, int destWidth, int destHeight, int destPitch,
                                                            float distancePix, float spotPix, int spotsInGroup);

        public HighpassGPUMammoMethod(HighpassParameters parameters, IProgress progress, IHighPassFilter highPass)
        {
            this.parameters = parameters;
            this.progress = progress;
            this.highPass = highPass;
        }

        /// <summary>
        /// Describes a single block covering the whole source. Sizes are converted to pixels using
        /// scale.Width only. Example: SpotSize 0.5, Distance 1 and scale.Width 0.1 give spotPix 5,
        /// distancePix 10, inPix 25, leftT 12 and rightT 13.
        /// </summary>
        private MamoBlockProcessingInfo Segm(HighpassParameters parameters,
                                             ImageBuffer sourceBuffer,
                                             SizeF scale,
                                             ImageBuffer destBuffer)
        {
            MamoBlockProcessingInfo block;
            // возможные выходы за пределы блока (результат команды MORPHOLOGY_CLOSE)
            float spotPix = parameters.SpotSize / scale.Width;
            float distancePix = parameters.Distance / scale.Width;
            int inPix = (int)(distancePix * 2 + spotPix);
            int leftT = inPix / 2;
            int rightT = inPix - leftT;

            // outArea carries margins, not a real rectangle. Left and Top hold leftT, Width and
            // Height hold rightT. threshold stays 0 until ProcessMamoBlock sets it from the
            // histogram.
            block = new MamoBlockProcessingInfo
            {
                image = sourceBuffer,
                spot_pix = spotPix,
                distance_pix = distancePix,
                spots_group = parameters.SpotsInGroup,
                threshold = 0f,
                area = new Rectangle(0, 0, sourceBuffer.Width, sourceBuffer.Height),
                outArea = new Rectangle(leftT, leftT, rightT, rightT),
                segm_image = destBuffer
            };
            return block;
        }

        /// <summary>
        /// Turns the block's histogram into a threshold. It sums bins from the low end until the
        /// running total reaches the fraction thresh of all counts. With j bins used, it returns
        /// j*(histMax-histMin)/1000, an offset within the range with histMin not added. Example:
        /// 10000 counts and thresh 0.99 need 9900; if bin 949 reaches that, j is 950, and a range
        /// of 0..2 gives 1.9.
        /// </summary>
        private float DetectHistogram(MamoBlockProcessingInfo block, float thresh)
        { 
            float histMin = block.histMin;
            float histMax = block.histMax;
            // A flat range gives threshold 0 and avoids a zero-width scale.
            if (histMin == histMax)
                return 0;
            int[] histogram = block.histogram;

            int whitePixNumber = (int)Math.Round(histogram.Sum() * thresh);
            int j;
            int sum = 0;
            // With thresh 0 the loop stops at once with j 0. If the target is never reached, j
            // ends at 1000 and the full range width is returned.
            for (j = 0; j < HistogramSize && sum < whitePixNumber; j++)
                sum += histogram[j];
            return (j * (histMax - histMin)) / HistogramSize;
        }

        public Dictionary<PlaneType, ImageBuffer> CalcMask(ImageBuffer sourceBuffer, SizeF scale)
        {
            Dictionary<PlaneType, ImageBuffer> result = new Dictionary<PlaneType, ImageBuffer>();
            // The cluster plane aims at about 512×512 pixels in total while keeping the aspect
            // ratio. Each side is at least 10 pixels, and the plane is never larger than the
            // source. Example: a 4096×3328 source gives size ≈0.1387 and a 568×462 plane.
            float size = (float)Math.Sqrt(512 * 512 / (float)(sourceBuffer.Width * sourceBuffer.Height));
            size = Math.Max(size, 10f / sourceBuffer.Width);
            size = Math.Max(size, 10f / sourceBuffer.Height);
            size = Math.Min(size, 1);
            result[PlaneType.CalcificationClusters] = new ImageBuffer((int)Math.Round(sourceBuffer.Width * size), (int)Math.Round(sourceBuffer.Height * size), PixelFormat.Y);
            result[PlaneType.Calcifications] = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.Y);

            // Only the full-size plane is cleared here; the clusters plane is left to
            // MammoColorMaskGeneration.
            result[PlaneType.Calcifications].Initialize(0);
            // блочный подход к детектированию кальцификатов
            Monitor.Enter(typeof(HighpassMammoMethod));
            try
            {
                MamoBlockProcessingInfo block;
                block = Segm(parameters, sourceBuffer, scale, result[PlaneType.Calcifications]);
                // ProcessMamoBlock increments progress twice, after the histogram and after
                // segmentation, so Maximum 2 is reached at the end.
                progress.Maximum = 2; // увеличиваем максимум для прогресса в два раза.
                progress.Minimum = 0;
                progress.Value = 0;
                using (new ScopeStopwatchToVerbose("Segmentation ProcessMamoBlock"))
                {
                    ProcessMamoBlock(block);
                }
            }
            finally
            {
                Monitor.Exit(typeof(HighpassMammoMethod));
            }
            using (new ScopeStopwatchToVerbose("Create color mask"))
            {
                CreateColorMask(result[PlaneType.Calcifications], result[PlaneType.CalcificationClusters], scale);
            }
            return result;
        }

        /// <summary>
        /// Runs the full pipeline for the block in order: cut sub-images, convert to float,
        /// high-pass, histogram, threshold, segmentation. The using blocks dispose in reverse
        /// order, so the direct buffer scope is released last.
        /// </summary>
        private void ProcessMamoBlock(MamoBlockProcessingInfo bp)
        {
            bp.histogram = new int[HistogramSize];

            // imageBlock comes from the scope's buffer, so it is only used while the scope is
            // open.
            using (DirectBufferScope bufferScope = DirectImageBufferProxy.GetBufferScope(bp.image))
            using (var imageBlock = (ImageBuffer)bufferScope.Buffer.GetSubImage(bp.area))
            using (var segmBlock = (ImageBuffer)bp.segm_image.GetSubImage(bp.area))
            using (var yfBuffer = new ImageBuffer(imageBlock.Width, imageBlock.Height, PixelFormat.YF))
            using (var highPassed = new ImageBuffer(imageBlock.Width, imageBlock.Height, PixelFormat.YF))
            {
                // The filter and both native steps receive this YF copy, not the original pixels.
                ImageConverters.Convert(imageBlock, yfBuffer);

                var pair = new NativePoint2D_Float(0, 0);
                highPass.Process(yfBuffer, highPassed,  bp.spot_pix, true);
                // Width and height come from bp.area. They equal the buffer sizes because both
                // buffers are cut from that area.
                MammoProcessHistogram(bp.area.Width, bp.area.Height, yfBuffer.Pointer, highPassed.Pointer, bp.histogram, HistogramSize, bp.spot_pix, ref pair);
                bp.histMin = pair.X;
                bp.histMax = pair.Y;

                // HistogramThreshold is the fraction of histogram counts that must lie below the
                // returned threshold.
                float thresh = DetectHistogram(bp, parameters.HistogramThreshold);
                // bp.threshold - идентичен для всех bp
                bp.threshold = thresh;

                progress.Increment(1);

                // outArea's Width and Height go in as the right and bottom margins.
                MammoProcessCalcification(bp.area.Width, bp.area.Height, yfBuffer.Pointer, highPassed.Pointer,
                                          segmBlock.Pointer, segmBlock.Pitch,
                                          bp.outArea.Left, bp.outArea.Top, bp.outArea.Width, bp.outArea.Height,
                                          bp.spot_pix, bp.distance_pix, bp.threshold, bp.spots_group);
            }
            // The second progress step counts after the block buffers are disposed.
            progress.Increment(1);
        }

        private void CreateColorMask(ImageBuffer segm_image, ImageBuffer mask, SizeF scale)
        {
            // distancePix is rescaled to cluster-plane pixels by mask.Width/segm_image.Width,
            // while spotPix stays in full-size pixels. Example: Distance 1, scale.Width 0.1, a
            // 568-wide mask and a 4096-wide source give distancePix ≈1.39; SpotSize 0.5 gives
            // spotPix 5.
            float distancePix = parameters.Distance * mask.Width / scale.Width / segm_image.Width;
            float spotPix = parameters.SpotSize / scale.Width;
            MammoColorMaskGeneration(segm_image.Pointer, segm_image.Width, segm_image.Height, segm_image.Pitch,
                                     mask.Pointer, mask.Width, mask.Height, mask.Pitch,
                                     distancePix, spotPix, parameters.SpotsInGroup);
        }

        /// <summary>
        /// Native code fills this by reference with the histogram range, X as minimum and Y as
        /// maximum. Structs default to sequential layout, so the field order is what native code
        /// sees.
        /// </summary>
        private struct NativePoint2D_Float
        {
            public float X;
            public float Y;

            public NativePoint2D_Float(float x, float y)
            {
                X = x;
                Y = y;
            }
        }
        /// <summary>
        /// Carries one block's inputs and histogram results between steps. image and segm_image are
        /// shared references and are not disposed through this object.
        /// </summary>
        private class MamoBlockProcessingInfo
        {
            public ImageBuffer image;
        
            public float spot_pix, distance_pix;
            public int spots_group;
            public float threshold;
            /// <summary>
            /// area is the region in both the source and the segmentation plane. outArea holds
            /// margins: left in Left, top in Top, right in Width, bottom in Height.
            /// </summary>
            public Rectangle area, outArea;
            public ImageBuffer segm_image;

            public int[] histogram;
            public float histMin;
            public float histMax;
        }
    }
}
