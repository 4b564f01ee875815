/*
 * Nine text anchor positions, three rows by three columns, listed from top to bottom.
 */
namespace Welsario.MultiVox.BaseControllers.Labeler.Base {
	public enum TextPosition {
		TopLeft,
		TopCenter,
		TopRight,
		CenterLeft,
		Center,
		CenterRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
}
