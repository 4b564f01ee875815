/*
 * Describes a disposable AVI output stream. WriteFrame takes no arguments, so the only frame image
 * this contract exposes is Buffer.
 */
using System;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.AVIExport.Base
{
    public interface IAVIStream : IDisposable
    {
        ImageBuffer Buffer { get; }
        void WriteFrame();
    }
}
