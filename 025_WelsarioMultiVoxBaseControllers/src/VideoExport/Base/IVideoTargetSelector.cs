/*
 * Picks an export target and returns a video export session for it.
 */
namespace Welsario.MultiVox.BaseControllers.VideoExport.Base
{
    public interface IVideoTargetSelector
    {
        IVideoExportSession SelectTarget();
    }
}
