using System.Collections.Generic;
using System.Drawing;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Mammo.Base {	
	// Входной буфер полностью (в диапазоне своих размеров, формата, шага - вся область)
	public interface ISegmMethod {
		/// <summary>
		/// Returns one mask buffer for each plane type. The scale gives the pixel size.
		/// </summary>
		Dictionary<PlaneType, ImageBuffer> CalcMask(ImageBuffer sourceBuffer, SizeF scale);
	}
}
