/*
 * Integer feature identifiers grouped in a static class. Because they are const, their values are
 * copied into callers at compile time.
 */
namespace Welsario.MultiVox.Base
{
	public static class HaspFeatures
	{
		public const int MVOX_3D_Feature = 2;
		public const int MultiVox3DEndo = 10;
		public const int MultiVox3DEva = 11;
		public const int Mammography = 13;
	}
}
