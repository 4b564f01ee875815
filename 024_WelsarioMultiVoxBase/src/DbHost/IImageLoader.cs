/*
 * Loads one database Image record into a sequence of imaging images and reports progress. The
 * unqualified Image parameter resolves from the enclosing namespaces, like the records
 * IHostDataBase.GetImages yields, while the return type is spelled out as Welsario.Imaging.Image.
 */
using System.Collections.Generic;
using Welsario.Framework;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.DbHost
{
    public interface IImageLoader
    {
        string HostID { get; }

        IEnumerable<Welsario.Imaging.Image> LoadImage(Image image, IProgress progress);
    }
}
