namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Interface of a file cache.
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// Copies file into cache
        /// </summary>
        /// <param name="path">File path</param>
        /// <returns>Path of copied file</returns>
        string GetFileFromCache(string path);
    }
}
