/*
 * Contract whose single method restores content into a caller-supplied ImageBuffer.
 */
namespace Welsario.Imaging
{
    public interface IImageBufferStore
    {
        void Restore(ImageBuffer buffer);
    }
}
