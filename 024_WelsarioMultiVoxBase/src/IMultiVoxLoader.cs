/*
 * Loads a set of DICOM file paths in one call.
 */
using System.Collections.Generic;

namespace Welsario.MultiVox.Base
{
    public interface IMultiVoxLoader
    {
        void LoadFiles(IEnumerable<string> dicomFiles);
    }
}
