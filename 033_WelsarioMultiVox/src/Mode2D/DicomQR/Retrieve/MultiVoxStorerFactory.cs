namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
    /// <summary>
    /// Creates a new storer each time. Every retrieve owns its storer and disposes it.
    /// </summary>
    public class MultiVoxStorerFactory : IDataSetStorerFactory
    {
        public IDataSetStorer CreateStorer()
        {
            return new MultiVoxDataSetStorer();
        }
    }
}
