/*
 * A plain 3D point of doubles, and a native image buffer paired with a 3D position and X and Y
 * scales. The buffer struct's fields are internal, so only this assembly can read or set them.
 */
using Welsario.Imaging.Native;
using Welsario.MultiVox.Context;
namespace Welsario.MultiVox.Base
{
	public struct Point3D_Double
	{
		public double X;
		public double Y;
		public double Z;
	}

	public struct NativeMetricImage
	{
		internal NativeImageBuffer buffer;
		internal Point3D_Double Position;
		internal double ScaleX;
		internal double ScaleY;
	}
}
