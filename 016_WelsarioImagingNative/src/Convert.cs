/*
 * Chooses between a plain copy and a native conversion. When formats match, CopyTo runs, and it
 * also requires equal sizes; otherwise a native conversion routine runs.
 */
namespace Welsario.Imaging.Native
{
    public static class Convert
    {
        public static void ConvertCommon(NativeImageBuffer sourceBuffer, NativeImageBuffer targetBuffer)
        {
            if (sourceBuffer.Format == targetBuffer.Format)
            {
                sourceBuffer.CopyTo(targetBuffer);
            }
            else
            {
                UnsafeNativeMethods.ImageBuffer_Convert_Direct(sourceBuffer, targetBuffer);
            }
        }

        public static void Repack(NativeImageBuffer source, NativeImageBuffer dest)
        {
            UnsafeNativeMethods.ImageBuffer_Repack(source, dest);
        }

        public static void ConvertGrayscale(NativeImageBuffer sourceBuffer, NativeImageBuffer targetBuffer)
        {
            if (sourceBuffer.Format == targetBuffer.Format) {
                sourceBuffer.CopyTo(targetBuffer);
            }
            else if (sourceBuffer.Format.IsColor() || targetBuffer.Format.IsColor()) {
                // Reached when the formats differ and either side is BGR or BGRA, for example BGR
                // to Y. The component index passed here is the constant 1.
                UnsafeNativeMethods.ImageBuffer_Convert_Component(sourceBuffer, targetBuffer, 1);
            }
            else {
                // Both formats differ and neither is colour, for example Y2 to Y.
                UnsafeNativeMethods.ImageBuffer_Convert_Direct(sourceBuffer, targetBuffer);
            }
        }
    }
}
