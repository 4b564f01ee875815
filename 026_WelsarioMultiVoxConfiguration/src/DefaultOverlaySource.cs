namespace Welsario.MultiVox.Configuration
{
    /// <summary>
    /// Where default overlays are loaded from: embedded assembly, a local file, or stream storage.
    /// </summary>
    public enum DefaultOverlaySource
    {
        Assembly,
        LocalFile,
        StreamStorage
    }
}
