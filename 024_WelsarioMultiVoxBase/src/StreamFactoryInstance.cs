using System.IO;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// The stream factories the program reads image files through: one for files of the local
    /// storage and cache, one for files that must stay unchanged (those from the database).
    /// Both open plain files until something else is set.
    /// </summary>
    public static class StreamFactoryInstance
    {
        private static IReadonlyStreamFactory multivoxLocalStreamFactory = new FileStreamFactory();
        private static IReadonlyStreamFactory readonlyStreamFactory = new FileStreamFactory();

        public static IReadonlyStreamFactory MultivoxLocalStreamFactory
        {
            get { return multivoxLocalStreamFactory; }
            set { multivoxLocalStreamFactory = value; }
        }

        public static IReadonlyStreamFactory ReadonlyStreamFactory
        {
            get { return readonlyStreamFactory; }
            set { readonlyStreamFactory = value; }
        }
    }

    /// <summary>
    /// Opens files read-only, letting other readers and writers share them.
    /// </summary>
    public class FileStreamFactory : IReadonlyStreamFactory
    {
        public Stream CreateStream(string filePath)
        {
            return new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
        }
    }
}
