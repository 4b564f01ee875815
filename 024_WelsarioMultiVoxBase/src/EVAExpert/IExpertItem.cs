/*
 * Expert item with a display name and the DICOM modality strings it supports.
 */
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.EVAExpert
{
    public interface IExpertItem
    {
        string Name { get; }

        IEnumerable<string> SupportedDicomModalities { get; }
    }
}
