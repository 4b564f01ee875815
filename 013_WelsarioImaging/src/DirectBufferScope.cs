using System;

namespace Welsario.Imaging
{
    /// <summary>
    /// Gives direct access to the ImageBuffer behind an image's data for the scope's lifetime.
    /// For a DirectImageBufferProxy the buffer is restored if needed and locked in the cache until
    /// Dispose; a plain ImageBuffer is handed out as it is.
    /// </summary>
    public class DirectBufferScope : IImageBufferPointerScope, IDisposable
    {
        private DirectImageBufferProxy.ImageBufferHolder m_Holder;
        private ImageBuffer m_Buffer;

        public DirectBufferScope(DirectImageBufferProxy proxy)
        {
            m_Holder = new DirectImageBufferProxy.ImageBufferHolder(proxy);
            m_Buffer = m_Holder.Buffer;
        }

        public DirectBufferScope(ImageBuffer buffer)
        {
            m_Buffer = buffer;
        }

        public ImageBuffer Buffer
        {
            get { return m_Buffer; }
        }

        public void Dispose()
        {
            if (m_Holder != null)
            {
                m_Holder.Dispose();
                m_Holder = null;
            }
            m_Buffer = null;
        }
    }

    public static class DirectBufferScopeExtensions
    {
        /// <summary>
        /// Same as <see cref="DirectImageBufferProxy.GetBufferScope"/>: direct access to the
        /// ImageBuffer behind the data until the scope is disposed.
        /// </summary>
        public static DirectBufferScope GetBufferScope(this IImageBuffer buffer)
        {
            return DirectImageBufferProxy.GetBufferScope(buffer);
        }
    }
}
