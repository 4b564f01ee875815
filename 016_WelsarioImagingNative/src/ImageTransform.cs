namespace Welsario.Imaging.Native
{
	//INTER_NEAREST - a nearest-neighbor interpolation
	//INTER_LINEAR - a bilinear interpolation (used by default)
	//INTER_CUBIC - a bicubic interpolation over 4×4 pixel neighborhood
	//INTER_SMOOTH_EDGE - a "SMOOTH_EDGE" interpolation

	public enum Interpolation
	{
		/// <summary>
		/// The order is the integer value passed to native resize, so do not reorder.
		/// </summary>
		NN,
		LINEAR,
		CUBIC,
        SMOOTH_EDGE
    }

	public static class ImageTransform
	{
		/// <summary>
		/// The output size is taken from the dest buffer's dimensions.
		/// </summary>
		public static void ImageResize(NativeImageBuffer source, NativeImageBuffer dest, Interpolation interpolation)
		{
			UnsafeNativeMethods.ImageBuffer_Resize(source, dest, interpolation);
		}
	}
}
