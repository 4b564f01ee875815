using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Определяет яркость и контрастность.
	/// </summary>
	/// <param name="dBrighness">Изменение яркости.</param>
	/// <param name="dContrast">Изменение контрастности.</param>
	/// <param name="p">Параметры LUT.</param>
	/// <param name="inversion">превращение изображений в негатив.</param>
	public delegate void BrightnessContrast(float dBrighness, float dContrast, LutParams p, bool inversion);
}
