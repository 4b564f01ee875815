/*
 * Turns the given DICOM file paths into an array and hands them to LocalCacheHelper for
 * asynchronous loading.
 */
using System.Collections.Generic;
using System.Linq;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers
{
    class MultiVoxLoader : IMultiVoxLoader
    {
        public void LoadFiles(IEnumerable<string> dicomFiles)
        {
            LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(dicomFiles.ToArray()), false);
        }
    }
}
