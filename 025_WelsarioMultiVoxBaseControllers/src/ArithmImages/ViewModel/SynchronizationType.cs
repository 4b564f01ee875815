namespace Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel {
	/// <summary>
	/// Способ синхронизации серий изображений.
	/// </summary>
	public enum SynchronizationType {
		/// <summary>
		/// No synchronization: only single-image export is possible.
		/// </summary>
		None,
		/// <summary>
		/// Slices are paired by their position in each series.
		/// </summary>
		SliceIndex
	}
}
