using System;
using System.IO;
using Welsario.Framework;

namespace Welsario.MultiVox.LocalCache
{
    /// <summary>
    /// Folders of the local image cache and the size (in bytes) the cache is cleaned down to.
    /// </summary>
    [SerializableSettings(SerializableSettingsLocation.UserLocal)]
    public class Settings : SerializableSettings<Settings>
    {
        private static readonly string root = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Welsario"), "LocalCache");

        public string CachePath = root;

        public string RemovableCachePath = Path.Combine(root, "Removable");

        public string DataBaseCachePath = Path.Combine(root, "DataBase");

        public long LocalCachePreferredSize = 1024L * 1024 * 1024;
    }
}
