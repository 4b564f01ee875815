/*
 * Filter option enum with a single bit value. It has no named zero, so its default value is not a
 * named member.
 */
namespace Welsario.MultiVox.Base
{
	public enum ImageFilterParams
	{
		Presentative = 0x00000001
	}
}
