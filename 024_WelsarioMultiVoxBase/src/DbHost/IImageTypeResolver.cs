/*
 * Classifies a whole set of short DICOM data sets into one ImageType flags value.
 */
using System.Collections.Generic;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DbHost
{
    public interface IImageTypeResolver
    {
        ImageType ResolveImageType(IEnumerable<DicomDataSet> shortDataSets);
    }
}
