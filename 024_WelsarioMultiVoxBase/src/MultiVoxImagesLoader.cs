using System;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Loads database image series into the running MultiVox, one series after another.
    /// </summary>
    public class MultiVoxImagesLoader : IDbImagesLoader
    {
        public void LoadImages(Guid[] images)
        {
            foreach (Guid image in images)
            {
                MultiVoxInstance.Multivox.LoadDBImages(image);
            }
        }
    }
}
