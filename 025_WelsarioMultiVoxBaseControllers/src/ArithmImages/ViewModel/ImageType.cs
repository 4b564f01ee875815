namespace Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel {
	/// <summary>
	/// Роль изображения в арифметической операции.
	/// </summary>
	public enum ImageType {
		/// <summary>
		/// The first operand of the operation.
		/// </summary>
		Op1,
		/// <summary>
		/// The second operand of the operation.
		/// </summary>
		Op2,
		/// <summary>
		/// The computed result of the operation.
		/// </summary>
		Res
	}
}
