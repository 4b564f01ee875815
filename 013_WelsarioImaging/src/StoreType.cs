namespace Welsario.Imaging
{
    /// <summary>
    /// NONE marks a buffer with no restore source attached.
    /// </summary>
    public enum StoreType
    {
        ABB,
        Module,
        DataBaseFile,
        EmptyImageBuffer,
        NONE,
        // Names the store code reads for the same kinds: an empty placeholder buffer, a file kept by
        // the database (DbFileGuid, FileName), and a buffer with no source whose pixels a series
        // save writes GZIP-compressed into its own binary box.
        Empty = EmptyImageBuffer,
        FILE = DataBaseFile,
        GZIPCompressed = NONE,
        // A frame read by ModuleType (DCMImageBufferStore) from the DICOM file FileName at
        // FrameIndex, whether written by the viewer or kept in the local cache: a module store.
        Dicom = Module,
        StoreLocalCache = Module
    }
}
