using System;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Information shown over an image, copied with Clone when the image is copied.
    /// </summary>
    public interface IInfoEx : ICloneable
    {
    }
}
