/*
 * Groups the host databases with image loaders and thumbnail providers. Each loader and each
 * provider carries its own HostID string.
 */
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.DbHost
{
    public interface IHostDataBases
    {
        IEnumerable<IHostDataBase> DataBases { get; }
        IEnumerable<IImageLoader> ImageLoaders { get; }
        IEnumerable<IImageThumbnailProvider> ThumbnailProviders { get; }
    }
}
