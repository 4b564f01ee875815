/*
 * Loads DICOM files from a folder tree into ImageSeries with no other processing. Every file is
 * read through GetItem, and files that fail to read are dropped. Multi-frame files each become
 * their own series. Single-frame files are grouped by series UID, and each group gets one overlay
 * information object built from its first data set.
 */
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Modules.Image;
using Welsario.Dicom.Lib.Modules.SOP;
using Welsario.Framework.MoreLinq;
using Welsario.Imaging;
using Welsario.MultiVox.Base.FolderLoader.Base;
using Welsario.MultiVox.Info;
using Nailhang;
using Ninject;
using Ninject.Modules;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Welsario.MultiVox.Base.FolderLoader
{
    using Image = Welsario.Imaging.Image;
    [Module]
    [ModuleDescription("Модуль загружает серии из файлов. Метод самый голый, без всяких патчей MultiVox. Использовать в основном в тестах")]
    
    public class Module : NinjectModule, IFolderLoader
    {
        public override void Load()
        {
            // The module binds itself as the IFolderLoader, so resolving the loader returns this
            // module instance.
            Kernel.Bind<IFolderLoader>().ToConstant(this);
        }

        private struct ItemInfo
        {
            public Image[] Images { get; set; }
            public string SeriesUID { get; set; }
            public Boolean IsMultiFrame { get; set; }
            public int? ImageNumber { get; set; }
            public int? SeriesNumber { get; set; }
            public DicomDataSet DataSet { get; set; }
        }

        IEnumerable<ImageSeries> IFolderLoader.LoadFromFolder(string folder)
        {
            // The method is an iterator, so this scan runs only when the result is enumerated, and
            // again on every new enumeration. Unreadable files become null in ReadFile and are
            // filtered out here.
            var items = Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(ReadFile).Where(w => w.Item2.HasValue).Select(w => w.Item2.Value).AsParallel().ToArray();

            //multi-frame

            foreach (var item in items.Where(w => w.IsMultiFrame).OrderBy(w => w.SeriesNumber).ThenBy(w => w.ImageNumber))
                yield return new ImageSeries(item.Images);

            //singles
            foreach (var ff in items.Where(w => !w.IsMultiFrame).GroupBy(w => w.SeriesUID))
            {
                // Every image in the group shares the information built from the first file of the
                // group, whichever file that is.
                var info = InformationBuilder.MakeInformation(ff.First().DataSet);
                ff.SelectMany(q => q.Images).ForEach(q => q.InfoEx = new ImageOverlayInfo(q, info));
                // Images are ordered by ImageNumber within the series; a null ImageNumber sorts
                // first.
                yield return new ImageSeries(ff.OrderBy(w => w.SeriesNumber).ThenBy(w => w.ImageNumber).SelectMany(w => w.Images).ToArray())
                {
                    InfoEx = info
                };
            }
        }

        /// <summary>
        /// Any exception, including one from a non-DICOM file, turns into null so the caller can
        /// skip the file.
        /// </summary>
        private ItemInfo? GetItem(string file)
        {
            try
            {
                DicomDataSet sh;
                var images = DicomImageReader.GetStoreImages(new FileStreamFactory(), file, out sh);

                var series = new SeriesModule(sh);
                var imageModule = new ImageModule(sh);
                var commonModule = new SOPCommonModule(sh);

                // A file counts as multi-frame when the reader returns more than one image from
                // it.
                return new ItemInfo
                {
                    Images = images,
                    IsMultiFrame = images.Length > 1,
                    SeriesUID = series.SeriesInstanceUID,
                    ImageNumber = imageModule.ImageNumber,
                    DataSet = sh,
                };
            }
            catch
            {
                return null;
            }
        }

        private Tuple<string, ItemInfo?> ReadFile(String f)
        {
             return Tuple.Create(f, GetItem(f));
        }


    }
}
