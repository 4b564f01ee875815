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
        NONE
    }
}
