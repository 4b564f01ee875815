/*
 * Builds a string ID for an image from its short DicomDataSet.
 */
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DbHost
{
    public interface IImageTagBuilder
    {
        string BuildID(DicomDataSet shortDataSet);
    }
}
