/*
 * Resolves an image record, whose UID holds series and image GUIDs, into the matching frames of a
 * shared in-memory ImageSeriesList. LoadImage is an iterator, so the host check and all parsing
 * run only when the caller starts enumerating. Frames are yielded one at a time in UID order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.MultiVox.Base.DbHost;
using Image = Welsario.MultiVox.Base.DbHost.Image;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.ImageSeriesListHost.Processing
{
    class ImageLoader : IImageLoader
    {
        readonly Welsario.Imaging.ImageSeriesList seriesList;

        public string HostID => "MVOXOPENED";

        public ImageLoader(Welsario.Imaging.ImageSeriesList seriesList)
        {
            this.seriesList = seriesList;
        }

        public IEnumerable<Welsario.Imaging.Image> LoadImage(Image image, IProgress progress)
        {
            if (image.HostID != HostID)
            {
                throw new InvalidOperationException("Not supported hostid" + image.HostID);
            }

            // Multi-image form: the first four characters are dropped before splitting on '|', so
            // "Ex:|a/b|c/d" becomes the pairs "a/b" and "c/d", and each pair yields one frame;
            // empty pieces are skipped.
            if (image.UID.StartsWith("Ex:"))
            {
                var uids = image.UID.Substring(4).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
                for(int fi = 0; fi < uids.Length; ++fi)
                {
                    var pair = uids[fi];
                    {
                        var parts = pair.Split('/');
                        var serGuid = new Guid(parts[0]);
                        var imageGuid = new Guid(parts[1]);
                        // First throws if either GUID has no match, and new Guid throws on a
                        // malformed piece.
                        yield return seriesList.First(q => q.Guid == serGuid).First(q => q.Guid == imageGuid);
                    }
                }
            }
            else
            {
                var uids = image.UID.Split('/');

                if(uids.Length == 2)
                {
                    var serGuid = new Guid(uids[0]);
                    var imageGuid = new Guid(uids[1]);
                    yield return seriesList.First(q => q.Guid == serGuid).First(q => q.Guid == imageGuid);
                }
                else
                {
                    // Any segment count other than two uses only the first segment as a series
                    // GUID and yields every image of that series.
                    var serGuid = new Guid(uids[0]);
                    foreach (var ot in seriesList.First(q => q.Guid == serGuid))
                    {
                        yield return ot;
                    }
                }
            }
        }
    }
}
