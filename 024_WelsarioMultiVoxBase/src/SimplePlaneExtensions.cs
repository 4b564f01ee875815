namespace Welsario.MultiVox.Base
{
    using Image = Welsario.Imaging.Image;

    public static class SimplePlaneExtensions
    {
        /// <summary>
        /// Plane of the frame in patient space, from its data set.
        /// </summary>
        public static SimplePlane FramePlane(this Image image)
        {
            return SimplePlane.MakeFromImage(image);
        }
    }
}
