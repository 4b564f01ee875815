using System;
using System.IO;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.WebCore
{
    /// <summary>
    /// A pack is a set of files; each entry pairs a file id with a number, and its stream is read
    /// by that id.
    /// </summary>
    public interface IPackRetrieve
    {
        /// <summary>
        /// файлы, из которых он состоит
        /// </summary>
        Welsario.Framework.Tuple<Guid, int>[] GetPackFiles(Guid packID);

        Stream RetrieveFileStream(Guid fileID);
    }
}
