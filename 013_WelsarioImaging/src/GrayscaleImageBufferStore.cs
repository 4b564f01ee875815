/*
 * Restores an image buffer by converting the held source image's pixel data into it, through a
 * buffer scope that is released once conversion finishes.
 */
namespace Welsario.Imaging
{
    public class GrayscaleImageBufferStore : IImageBufferStore
    {
        private readonly Image sourceImage;
        public GrayscaleImageBufferStore(Image sourceImage)
        {
            this.sourceImage = sourceImage;
        }

        public void Restore(ImageBuffer buffer)
        {
            using (var scope = DirectImageBufferProxy.GetBufferScope(sourceImage.Data))
            {
                ImageConverters.Convert(scope.Buffer, buffer);
            }
        }
    }
}
