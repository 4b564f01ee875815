/*
 * Detects calcifications by splitting the image into overlapping tiles of about 500 pixels that
 * share one threshold. CalcMask makes the two output planes and Segm lays out the tiles with
 * margins. ProcessThresholdBlock fills each tile's histogram and value range. DetectHistogram
 * merges these onto one scale and picks the threshold, which is copied into every tile.
 * ProcessMamoBlock then segments each tile into its window of the full-size plane; this order
 * matters because segmentation reads the tile's threshold. After the lock is released,
 * CreateColorMask builds the downscaled cluster plane.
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
    public class HighpassMammoMethod : ISegmMethod
    {
        /// <summary>
        /// Read once per CalcMask to size tiles, pick the threshold fraction and build the color
        /// mask.
        /// </summary>
        private readonly HighpassParameters parameters;
        private readonly IProgress progress;
        private readonly IHighPassFilter highPass;
        /// <summary>
        /// This is the bin count for every tile histogram and for the merged one. A bin count j
        /// maps to j/1000 of the value range.
        /// </summary>
        private const int HistogramSize = 1000;

        /// <summary>
        /// Native code fills histogram with histSize bins built from the tile's source and
        /// high-passed buffers. It writes the tile's value range into result, read back as X =
        /// minimum and Y = maximum.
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
        /// segmPtr and segmPitch address the tile's window in the full-size Calcifications plane.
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
        /// and pitch are given separately for each.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void MammoColorMaskGeneration(IntPtr segmRes, int segmWidth, int segmHeight, int segmPitch,
                                                            IntPtr destRes, int destWidth, int destHeight, int destPitch,
                                                            float distancePix, float spotPix, int spotsInGroup);

        public HighpassMammoMethod(HighpassParameters parameters, IProgress progress, IHighPassFilter highPass)
        {
            this.parameters = parameters;
            this.progress = progress;
            this.highPass = highPass;
        }

        /// <summary>
        /// Tiles start every 500 pixels and extend inPix further, so neighbours overlap by inPix.
        /// Example: a 1200×400 image with inPix 25 gives horBlocks (1200−25+499)/500 = 3 and
        /// vertBlocks 874/500 = 1. The tiles span x 0–525, 500–1025 and 1000–1200.
        /// </summary>
        private List<MamoBlockProcessingInfo> Segm(HighpassParameters parameters,
                                                   ImageBuffer sourceBuffer,
                                                   SizeF scale,
                                                   ImageBuffer destBuffer)
        {
            // возможные выходы за пределы блока (результат команды MORPHOLOGY_CLOSE)
            float spotPix = parameters.SpotSize / scale.Width;
            float distancePix = parameters.Distance / scale.Width;

            // The overlap is twice the distance plus one spot, truncated. leftT and rightT split
            // it, so leftT + rightT always equals inPix.
            int inPix = (int)(distancePix * 2 + spotPix);
            int leftT = inPix / 2;
            int rightT = inPix - leftT;

            const int blockSize = 500;
            var blocks = new List<MamoBlockProcessingInfo>();
            // This is ceil((size−inPix)/500). A width of 525 with inPix 25 needs one tile because
            // that tile's extension already reaches the edge. The Max keeps at least one tile when
            // the image is narrower than inPix.
            int horBlocks = Math.Max((sourceBuffer.Width - inPix + blockSize - 1) / blockSize, 1);
            int vertBlocks = Math.Max((sourceBuffer.Height - inPix + blockSize - 1) / blockSize, 1);
            for (int i = 0; i < vertBlocks; i++)
            {
                for (int j = 0; j < horBlocks; j++)
                {
                    int left = j * blockSize,
                        top = i * blockSize,
                        right = Math.Min(left + blockSize + inPix, sourceBuffer.Width),
                        bottom = Math.Min(top + blockSize + inPix, sourceBuffer.Height);
                    // Margins are zero on the image's outer edges and leftT or rightT on inner
                    // edges. outArea's Width and Height hold the right and bottom margins.
                    int outLeft = j == 0 ? 0 : leftT,
                        outTop = i == 0 ? 0 : leftT,
                        outWidth = j == horBlocks - 1 ? 0 : rightT,
                        outHeight = i == vertBlocks - 1 ? 0 : rightT;
                    var block = new MamoBlockProcessingInfo
                        {
                            image = sourceBuffer,

                            spot_pix = spotPix,
                            distance_pix = distancePix,
                            spots_group = parameters.SpotsInGroup,
                            threshold = 0f,

                            area = new Rectangle(left, top, right - left, bottom - top),
                            outArea = new Rectangle(outLeft, outTop, outWidth, outHeight),
                            segm_image = destBuffer
                        };
                    blocks.Add(block);
                }
            }
            return blocks;
        }

        /// <summary>
        /// Merges the tile histograms onto one scale running from the lowest tile minimum to the
        /// highest tile maximum. It then picks the threshold by cumulative count.
        /// </summary>
        private float DetectHistogram(List<MamoBlockProcessingInfo> blocks, float thresh)
        { 
            // blocks is never empty because Segm always makes at least one tile.
            float histMin = blocks.Select(q=>q.histMin).ToArray().Min();
            float histMax = blocks.Select(q => q.histMax).ToArray().Max();

            if (histMin == histMax)
                return 0;

            var result = new int[HistogramSize];
            for (int i = 0; i < blocks.Count; i++)
            {
                for (int color = 0; color < HistogramSize; color++)
                {
                    // Bin color of tile i stands for the value histMin_i +
                    // (histMax_i−histMin_i)·color/999. That value is mapped to a global bin by
                    // (v−histMin)·999/(histMax−histMin), rounded and clamped to 0..999. Example:
                    // tile range 0..1 and global range 0..2 map color 999 to v 1 and bin
                    // round(499.5) = 500.
                    int newColor = Math.Max(Math.Min((int)Math.Round((blocks[i].histMin + (blocks[i].histMax - blocks[i].histMin) * color / (float)(HistogramSize - 1) - histMin) * (float)(HistogramSize - 1) / (histMax - histMin)), HistogramSize - 1), 0);
                    result[newColor] += blocks[i].histogram[color];
                }
            }

            
            // Bins are summed from the low end until the fraction thresh of all merged counts is
            // reached. The result is j/1000 of the global range width, an offset not added to
            // histMin. thresh 0 gives 0.
            int whitePixNumber = (int)Math.Round(result.Sum() * thresh);
            int j;
            int sum = 0;
            for (j = 0; j < HistogramSize && sum < whitePixNumber; j++)
                sum += result[j];
            return (j * (histMax - histMin)) / HistogramSize;
        }

        public Dictionary<PlaneType, ImageBuffer> CalcMask(ImageBuffer sourceBuffer, SizeF scale)
        {
            Dictionary<PlaneType, ImageBuffer> result = new Dictionary<PlaneType, ImageBuffer>();
            float size = (float)Math.Sqrt(512 * 512 / (float)(sourceBuffer.Width * sourceBuffer.Height));
            size = Math.Max(size, 10f / sourceBuffer.Width);
            size = Math.Max(size, 10f / sourceBuffer.Height);
            size = Math.Min(size, 1);
            result[PlaneType.CalcificationClusters] = new ImageBuffer((int)Math.Round(sourceBuffer.Width * size), (int)Math.Round(sourceBuffer.Height * size), PixelFormat.Y);
            result[PlaneType.Calcifications] = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.Y);

            result[PlaneType.Calcifications].Initialize(0);
            // блочный подход к детектированию кальцификатов
            Monitor.Enter(typeof(HighpassMammoMethod));
            try
            {
                List<MamoBlockProcessingInfo> blocks;
                blocks = Segm(parameters, sourceBuffer, scale, result[PlaneType.Calcifications]);
                // Each tile advances progress twice, once in ProcessThresholdBlock and once in
                // ProcessMamoBlock.
                progress.Maximum = blocks.Count * 2; // увеличиваем максимум для прогресса в два раза.
                progress.Minimum = 0;
                progress.Value = 0;
                using (new ScopeStopwatchToVerbose("Hist creation"))
                    foreach (MamoBlockProcessingInfo mamoBlockProcessingInfo in blocks)
                        ProcessThresholdBlock(mamoBlockProcessingInfo);
                using (new ScopeStopwatchToVerbose("Blocks detect threshold"))
                {
                    // Without this step every tile would keep the threshold 0 set in Segm.
                    float thresh = DetectHistogram(blocks, parameters.HistogramThreshold);
                    // bp.threshold - идентичен для всех bp, поэтому пересчитан заранее.
                    foreach (MamoBlockProcessingInfo mamoBlockProcessingInfo in blocks)
                        mamoBlockProcessingInfo.threshold = thresh;
                }
                using (new ScopeStopwatchToVerbose("Segmentation ProcessMamoBlock"))
                    foreach (MamoBlockProcessingInfo mamoBlockProcessingInfo in blocks)
                        ProcessMamoBlock(mamoBlockProcessingInfo);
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
        /// Repeats the conversion and high-pass because ProcessThresholdBlock disposed its buffers.
        /// The filtered tile then goes to native segmentation with the shared threshold.
        /// </summary>
        private void ProcessMamoBlock(MamoBlockProcessingInfo bp)
        {
            using (DirectBufferScope bufferScope = DirectImageBufferProxy.GetBufferScope(bp.image))
            using (var imageBlock = (ImageBuffer)bufferScope.Buffer.GetSubImage(bp.area))
            using (var segmBlock = (ImageBuffer)bp.segm_image.GetSubImage(bp.area))
            using (var yfBuffer = new ImageBuffer(imageBlock.Width, imageBlock.Height, PixelFormat.YF))
            using (var highPassed = new ImageBuffer(imageBlock.Width, imageBlock.Height, PixelFormat.YF))
            {
                ImageConverters.Convert(imageBlock, yfBuffer);
                highPass.Process(yfBuffer, highPassed, bp.spot_pix, true);

                // outArea's Width and Height go in as the right and bottom margins.
                MammoProcessCalcification(bp.area.Width, bp.area.Height, yfBuffer.Pointer, highPassed.Pointer,
                                          segmBlock.Pointer, segmBlock.Pitch,
                                          bp.outArea.Left, bp.outArea.Top, bp.outArea.Width, bp.outArea.Height,
                                          bp.spot_pix, bp.distance_pix, bp.threshold, bp.spots_group);
            }
            progress.Increment(1);
        }

        /// <summary>
        /// Allocates a fresh histogram for the tile, converts the tile to float and high-passes it.
        /// Native code then fills the bins and the tile's value range, which DetectHistogram merges
        /// later.
        /// </summary>
        private void ProcessThresholdBlock(MamoBlockProcessingInfo bp)
        {
            bp.histogram = new int[HistogramSize];

            using (DirectBufferScope bufferScope = DirectImageBufferProxy.GetBufferScope(bp.image))
            using (var imageBlock = (ImageBuffer)bufferScope.Buffer.GetSubImage(bp.area))
            using (var yfBuffer = new ImageBuffer(imageBlock.Width, imageBlock.Height, PixelFormat.YF))
            using (var highPassed = new ImageBuffer(imageBlock.Width, imageBlock.Height, PixelFormat.YF))
            {
                ImageConverters.Convert(imageBlock, yfBuffer);

                var pair = new NativePoint2D_Float(0, 0);
                highPass.Process(yfBuffer, highPassed, bp.spot_pix, true);
                // Width and height come from bp.area, which matches both buffers because they are
                // cut from it.
                MammoProcessHistogram(bp.area.Width, bp.area.Height, yfBuffer.Pointer, highPassed.Pointer, bp.histogram, HistogramSize, bp.spot_pix, ref pair);
                bp.histMin = pair.X;
                bp.histMax = pair.Y;
            }
            progress.Increment(1);
        }

        private void CreateColorMask(ImageBuffer segm_image, ImageBuffer mask, SizeF scale)
        {
            // distancePix is rescaled to cluster-plane pixels by mask.Width/segm_image.Width,
            // while spotPix stays in full-size pixels.
            float distancePix = parameters.Distance * mask.Width / scale.Width / segm_image.Width;
            float spotPix = parameters.SpotSize / scale.Width;
            MammoColorMaskGeneration(segm_image.Pointer, segm_image.Width, segm_image.Height, segm_image.Pitch,
                                     mask.Pointer, mask.Width, mask.Height, mask.Pitch,
                                     distancePix, spotPix, parameters.SpotsInGroup);
        }

        /// <summary>
        /// Native code fills this by reference, X as minimum and Y as maximum. Sequential layout
        /// makes the field order what native code sees.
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
        /// Carries one tile's inputs and histogram results between the passes. image and segm_image
        /// are shared references and are not disposed through this object.
        /// </summary>
        private class MamoBlockProcessingInfo
        {
            public ImageBuffer image;
        
            public float spot_pix, distance_pix;
            public int spots_group;
            public float threshold;
            /// <summary>
            /// outArea holds margins: left in Left, top in Top, right in Width, bottom in Height.
            /// </summary>
            public Rectangle area, outArea;
            public ImageBuffer segm_image;

            public int[] histogram;
            public float histMin;
            public float histMax;
        }
    }
}
