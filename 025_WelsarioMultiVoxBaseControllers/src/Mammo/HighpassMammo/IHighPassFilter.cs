/*
 * Contract for filtering a source buffer into a destination buffer, given a spotPix value and a
 * positive flag.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo {
	public interface IHighPassFilter {
		void Process(ImageBuffer source, ImageBuffer dest, float spotPix, bool positive);
	}
}
