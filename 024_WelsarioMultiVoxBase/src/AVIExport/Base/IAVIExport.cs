/*
 * Declares how an AVI export starts, returning a frame stream sized by the given width and height.
 */
namespace Welsario.MultiVox.Base.AVIExport.Base
{
    public interface IAVIExport
    {
        IAVIStream StartExportAVI(int width, int height);
    }
}
