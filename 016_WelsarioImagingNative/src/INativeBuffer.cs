using System;

namespace Welsario.Imaging.Native
{
    /// <summary>
    /// A disposing scope that is returned by INative buffers.
    /// Implementations of this interface typically pin memory and ensure that it is unpinned on disposing
    /// </summary>
    public interface INativeBufferScope : IDisposable
    {
        /// <summary>
        /// Valid only until the scope is disposed, because the memory may be unpinned after that.
        /// </summary>
        NativeImageBuffer Buffer { get; }
    }

    /// <summary>
    /// A a managed buffer that knows it's properties but doesn't actually knows how to allocate memory
    /// and how to access it.
    /// 
    /// Views of classes that implement it have to pin the memory during processing.
    /// </summary>
    public interface INativeBuffer
    {
        NativePixelFormat Format { get; }
        int Width { get; }
        int Height { get; }

        /// <summary>
        /// Callers must dispose the scope after the native call finishes and must not keep the
        /// Buffer beyond that point.
        /// </summary>
        INativeBufferScope GetScope();
    }
}
