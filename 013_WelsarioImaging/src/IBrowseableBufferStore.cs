/*
 * Adds file name, pixel size and pixel format to an image buffer store.
 */
namespace Welsario.Imaging
{
    public interface IBrowseableBufferStore : IImageBufferStore
    {
        string FileName { get; }

        System.Drawing.Size Size { get; }

        PixelFormat Format { get; }
    }
}
