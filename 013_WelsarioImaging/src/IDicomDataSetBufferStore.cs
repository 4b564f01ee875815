/*
 * Extends the buffer-restoring contract with access to a DicomDataSet.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Imaging
{
    public interface IDicomDataSetBufferStore : IImageBufferStore
    {
        DicomDataSet DataSet { get; }
    }
}
