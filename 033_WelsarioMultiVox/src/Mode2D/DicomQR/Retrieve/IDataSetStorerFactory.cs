/*
 * Creates a storer; Retriever makes one per retrieval and disposes it afterwards.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
    public interface IDataSetStorerFactory
    {
        IDataSetStorer CreateStorer();
    }
}
