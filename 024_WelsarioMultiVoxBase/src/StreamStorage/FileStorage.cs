using System;
using System.IO;

namespace Welsario.MultiVox.Base.StreamStorage
{
    /// <summary>
    /// Keeps the named streams as files under one root folder (by default Welsario\MultiVox in
    /// the common application data); a path may use \ or / between folders.
    /// </summary>
    public class FileStorage : IStreamStorage
    {
        private readonly string root;

        public FileStorage()
            : this(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Welsario"), "MultiVox"))
        {
        }

        public FileStorage(string root)
        {
            this.root = root;
        }

        private string FullPath(string path)
        {
            return Path.Combine(root, path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar));
        }

        public Stream OpenRead(string path)
        {
            return new FileStream(FullPath(path), FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public Stream OpenWrite(string path)
        {
            string fullPath = FullPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            return new FileStream(fullPath, FileMode.Create, FileAccess.Write, FileShare.None);
        }
    }
}
