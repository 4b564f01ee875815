using System;
using System.IO;
using Welsario.DbConnection;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Opens the image files the records database names, read-only and shared, so they stay
    /// unchanged. The file proxy service named in the connection (FileProxyUrl) is not part of
    /// this build: files are read where the database paths point (local or network paths).
    /// </summary>
    public class MultiVoxReadOnlyStreamFactory : IReadonlyStreamFactory, IDisposable
    {
        private readonly ConnectionInfo connectionInfo;

        public MultiVoxReadOnlyStreamFactory()
        {
        }

        public MultiVoxReadOnlyStreamFactory(ConnectionInfo connectionInfo)
        {
            this.connectionInfo = connectionInfo;
        }

        public ConnectionInfo ConnectionInfo
        {
            get { return connectionInfo; }
        }

        public Stream CreateStream(string filePath)
        {
            return new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete);
        }

        public void Dispose()
        {
        }
    }
}
