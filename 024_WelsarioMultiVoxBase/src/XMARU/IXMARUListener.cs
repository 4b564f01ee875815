/*
 * Callback told when an image is complete, receiving its file path and XMARU image parameters.
 */
using Welsario.Imaging.Native;
using Welsario.MultiVox.Base.DTO;
using Welsario.MultiVox.Base.LocalDICOMStorage.Base;
using Welsario.MultiVox.Base.XMARU;

namespace Welsario.MultiVox.Base.XMARU
{
    public interface IXMARUListener
    {
        void ImageComplete(string filePath, XMARUImageParameters imParameters);
    }
}
