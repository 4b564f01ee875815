/*
 * Forwards binary dilation to the CV native library with source, destination and dilation size as
 * given.
 */
namespace Welsario.Imaging.Native
{
    public static class BinaryMorphology
    {
        public static void Dilate(NativeImageBuffer source, NativeImageBuffer dest, int dilateSize)
        {
            UnsafeNativeMethods.ImageBuffer_Dilate(source, dest, dilateSize);
        }
    }
}
