using System.IO;

namespace Welsario.MultiVox.Base.StreamStorage
{
    /// <summary>
    /// Keeps the named streams in the records database, through the file store the RIS service
    /// offers; DependencyInjection switches to it once that service is connected.
    /// </summary>
    public class InDbStorage : IStreamStorage
    {
        public Stream OpenRead(string path)
        {
            return RisInstance.Ris.FsInDbStream(path, FileMode.Open, FileAccess.Read);
        }

        public Stream OpenWrite(string path)
        {
            return RisInstance.Ris.FsInDbStream(path, FileMode.Create, FileAccess.Write);
        }
    }
}
