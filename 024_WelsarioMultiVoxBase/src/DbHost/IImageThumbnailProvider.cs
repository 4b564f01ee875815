/*
 * Per-host thumbnail source that renders a database Image into an ImageBuffer for a preferred
 * size.
 */
using System.Drawing;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.DbHost
{
    public interface IImageThumbnailProvider
    {
        string HostID { get; }

        ImageBuffer CreateBufferWithThumbnail(Image image, Size preferredSize);
    }
}
