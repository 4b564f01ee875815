/*
 * Serves the in-memory image series list as a host database, using only series whose extended info
 * is Information. GetExams reduces one patient's series to exam records, one per exam UID.
 * GetImages groups an exam's frames by their combined tag-builder IDs and turns each group into an
 * Image with merged type flags, frame count and data sets. Both hold the list lock only while
 * copying matches, and both are iterators, so nothing runs until enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base.DbHost;
using Welsario.MultiVox.Info;
using Exam = Welsario.MultiVox.Base.DbHost.Exam;
using Image = Welsario.MultiVox.Base.DbHost.Image;

namespace Welsario.MultiVox.Base.ImageSeriesListHost.Processing
{
    using ImageType = Welsario.MultiVox.Base.DbHost.ImageType;

    class ImageSeriesListHost : IHostDataBase
    {
        readonly ImageSeriesList imageSeriesList;
        readonly IImageTagBuilder[] tagBuilders;
        readonly IImageTypeResolver[] typeResolvers;

        public HostInfo HostInfo { get; } = new HostInfo { HostID = "MVOXOPENED" };

        public ImageSeriesListHost(ImageSeriesList imageSeriesList, IImageTagBuilder[] tagBuilders, IImageTypeResolver[] typeResolvers)
        {
            // A null array fails here with NullReferenceException rather than ArgumentException.
            if (tagBuilders.Length == 0)
                throw new ArgumentException("tagBuilders can't be empty");
            if (typeResolvers.Length == 0)
                throw new ArgumentException("typeResolvers can't be empty");
            this.imageSeriesList = imageSeriesList;
            this.tagBuilders = tagBuilders;
            this.typeResolvers = typeResolvers;
        }

        public IEnumerable<Exam> GetExams(string patientUid)
        {
            // As this is an iterator, a malformed patientUid throws FormatException only when
            // enumeration starts.
            Guid patientGuid = new Guid(patientUid);
            IEnumerable<Exam> allExams;
            // ToArray runs the query inside the lock, so the enumeration below works on a
            // snapshot taken while the lock is held.
            lock (imageSeriesList)
            {
                allExams = imageSeriesList
                    .Where(s => s.InfoEx is Information)
                    .Select(s => new { s, info = (Information) s.InfoEx })
                    .Where(a => a.info.Patient.Guid == patientGuid)
                    .Select(a => new { a, exam = a.info.Exam })
                    .Select(a => new Exam { DateTime = a.exam.Time, HaveImages = true, HostID = HostInfo.HostID, Modality = a.exam.Modality, UID = a.exam.Guid.ToString() })
                    .Distinct()
                    .ToArray();
            }
            // Records sharing a UID collapse to one; ordering by the bool puts non-OT first, so OT
            // and CT for one exam yield the CT record.
            foreach (var exams in allExams.GroupBy(q => q.UID))
                yield return exams.OrderBy(q => q.Modality == "OT").First();
        }

        public IEnumerable<Image> GetImages(Exam exam)
        {
            Guid examGuid = new Guid(exam.UID);
            IEnumerable<ImageSeries> imageSeriesArray;
            // A series with any frame lacking a DataSet is dropped whole, not filtered frame by
            // frame.
            lock (imageSeriesList) imageSeriesArray = imageSeriesList
                .Where(s => s.InfoEx is Information)
                .Where(s => s.All(q => q.DataSet != null))
                .Select(s => new {s, info = (Information) s.InfoEx})
                .Where(a => a.info.Exam.Guid == examGuid)
                .Select(a => a.s)
                .ToArray();
            // The key joins every builder's ID in array order; builders returning "A" and "7" give
            // "A7", and frames with equal keys form one Image, possibly across series.
            var groupsByTags = imageSeriesArray
                .SelectMany(q => q)
                .Where(w => w.DataSet != null)
                .Select(image => new {image, dataSet = image.DataSet})
                .Select(a => new {a, tags = tagBuilders.Select(tb => tb.BuildID(a.dataSet)).Aggregate("", (d, b) => d + b)})
                .GroupBy(a => a.tags, a => new {image = a.a.image, dataSet = a.a.dataSet, tags = a.tags});
            foreach (var images in groupsByTags)
            {
                var array = images.ToArray();
                var ia = array.Select(q => q.image);
                var image = new Image
                {
                    HostID = HostInfo.HostID,
                    Exam = exam
                };
                var type = ImageType.Unknown;
                // Resolver results are OR-ed onto Unknown, so the type is the union of every
                // resolver's flags.
                foreach (var typeResolver in typeResolvers) type |= typeResolver.ResolveImageType(array.Select(q => q.dataSet));
                image.ImageTypes = type;
                image.FramesCount = array.Length;
                image.ShortDicomDataSets = array.Select(q => q.dataSet).ToArray();

                // A single-series group covering exactly that series' frames, compared in
                // FrameIndex order, gets the series Guid; a lone frame gets "series/frame"; any
                // other partial group is skipped.
                if (ia.Select(q => q.Series).Distinct().Count() == 1)
                {
                    ImageSeries series = ia.First().Series;
                    if (series.OrderBy(q => q.FrameIndex).SequenceEqual(ia.OrderBy(q => q.FrameIndex)))
                        image.UID = series.Guid.ToString();
                    else if (array.Length == 1)
                        image.UID = string.Format("{0}/{1}", array[0].image.Series.Guid.ToString(), array[0].image.Guid);
                    else
                        continue;
                }
                // Groups spanning several series get a composite UID; two frames give
                // "Ex:|s1/f1|s2/f2".
                if (image.UID == null) image.UID = ia.Aggregate("Ex:", (a, b) => a + string.Format("|{0}/{1}", b.Series.Guid.ToString(), b.Guid.ToString()));
                yield return image;
            }
        }
    }
}
