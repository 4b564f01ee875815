/*
 * Reads slice thickness from a DICOM data set, giving null for a null set.
 */
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.Utils
{
    public static class DicomTagsHelper
    {
        public static double? GetSliceThickness(DicomDataSet dataSet)
        {
            return (double?)dataSet?.GetData(DICOM_TAGS.SliceThickness);
        }
    }
}
