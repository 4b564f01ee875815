/*
 * Callback that acts on one image within a given main split layout.
 */
namespace Welsario.MultiVox.Base
{
	public delegate void FramePerformAction(IMainSplitLayout mainSplitLayout, Welsario.Imaging.Image image);
}
