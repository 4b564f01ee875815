namespace Welsario.MultiVox.BaseControllers.Mammo.Base {
	/// <summary>
	/// Separates a cheap view refresh from a full recalculation of the masks.
	/// </summary>
	public interface IMammoProcessor {
		void UpdateView(); // Поперечные линии перемещены, нужно просчитанные данные пересчитать и обновить графическое отображение
		void UpdateMasks(); // Настройки алгоритма изменились, нужно просчитать масковые плоскости заново и перевывести отображение
	}
}
