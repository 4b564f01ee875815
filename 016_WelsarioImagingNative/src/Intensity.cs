/*
 * Turns an intensity window into a linear map for 1-byte target formats; other target formats
 * throw.
 */
using System;

namespace Welsario.Imaging.Native
{
    public static class Intensity
    {
        public static void Process(NativeImageBuffer sourceBuffer, NativeImageBuffer targetBuffer,
                                   IntensParams p)
        {
            if (targetBuffer.Format.BytesPerComponent() == 1) {
                // Example: Level 100 and Width 50 give slope 5.1 and intercept -382.5, so inputs
                // 75 and 125 land on 0 and 255 under intercept + slope·x. A Width of 0 makes the
                // float slope infinite.
                var slope = 255f/p.Width;
                var intercept = -(p.Level - p.Width/2.0f)*slope;

                UnsafeNativeMethods.ImageBuffer_Intensity_Linear(sourceBuffer, targetBuffer, intercept, slope);
            }
            else {
                throw new ArgumentException("Format not supported:");
            }
        }
    }
}
