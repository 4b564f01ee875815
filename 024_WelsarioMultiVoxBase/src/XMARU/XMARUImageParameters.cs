/*
 * Serializable value type carrying one flag that marks an image as video.
 */
using System;

namespace Welsario.MultiVox.Base.XMARU
{
    [Serializable]
    public struct XMARUImageParameters
    {
        public Boolean IsVideo { get; set; }
    }
}
