namespace Welsario.MultiVox.Configuration
{
    /// <summary>
    /// Where default overlays are loaded from: embedded assembly, a local file, or stream storage.
    /// </summary>
    public enum DefaultOverlaySource
    {
        Assembly,
        LocalFile,
        StreamStorage,

        // Names the overlay code uses for the same sources: the editable overlays are the stored
        // ones, the automatic choice takes the embedded scripts.
        Embedded = Assembly,
        AutoOverlaySelector = Assembly,
        File = LocalFile,
        Storage = StreamStorage,
        FromSettings = StreamStorage
    }
}
