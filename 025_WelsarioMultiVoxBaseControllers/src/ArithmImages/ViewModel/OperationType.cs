namespace Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel {
	/// <summary>
	/// Арифметическая операция над изображениями.
	/// </summary>
	public enum OperationType {
		Add,
		Subtract
	}
}
