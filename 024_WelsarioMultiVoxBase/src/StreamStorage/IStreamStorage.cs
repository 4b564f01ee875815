/*
 * Opens read or write streams for a given path string.
 */
using System.IO;

namespace Welsario.MultiVox.Base.StreamStorage
{
    public interface IStreamStorage
    {
        Stream OpenRead(string path);
        Stream OpenWrite(string path);
    }
}
