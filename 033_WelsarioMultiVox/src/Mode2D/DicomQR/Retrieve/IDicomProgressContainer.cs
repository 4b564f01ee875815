/*
 * Receives retrieve progress and a final Finish; Retriever polls IsCanceled on every callback.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
    using Welsario.Dicom.Services;

    public interface IDicomProgressContainer
    {
        void Progress(IRetrieveProgressResponse progress);

        void Finish();

        bool IsCanceled { get; }
    }
}
