/*
 * Read-only contract exposing integer Min and Max bounds and a PixelFormat.
 */
namespace Welsario.Imaging
{
    public interface ILutContainer
    {
        int Min { get; }
        int Max { get; }
        PixelFormat Format { get; }
    }
}
