/*
 * Defers filtering: a proxy pairs a session with its source image. Each Restore call runs the
 * whole filter again into the given buffer, so no filtered result is kept between calls.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.FilterBox
{
    public class FilterProxy : IImageBufferStore
    {
        private readonly IFilterSession session;
        private readonly Image sourceImage;

        public FilterProxy(IFilterSession session, Image sourceImage)
        {
            this.session = session;
            this.sourceImage = sourceImage;
        }       

        public void Restore(ImageBuffer buffer)
        {
            this.session.FilterImage(this.sourceImage, buffer);
        }        
    }    
}
