/*
 * Contract that yields a Stream for a file path, leaving the source to implementers.
 */
using System.IO;

namespace Welsario.Imaging
{
    public interface IReadonlyStreamFactory
    {
        Stream CreateStream(string filePath);
    }
}
