namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Тип ROI фильтра.
	/// </summary>
	public enum ROIFilterType {
		/// <summary>
		/// Kinds of ROI filter.
		/// </summary>
		Sharpen,
		Smooth,
		Magic
	}
}
