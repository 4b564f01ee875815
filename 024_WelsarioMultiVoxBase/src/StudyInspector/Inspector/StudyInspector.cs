/*
 * Tracks which loaded DICOM images belong to which study by keeping two maps in step: image to
 * StudyInstanceUID, and StudyInstanceUID to its images. The constructor hooks
 * ImageSeriesList.Default and indexes the series already in it. Each added series is indexed and
 * has its frame events hooked, and each removed series is unindexed and unhooked. GetLoadedImages
 * and GetStudyInstanceUID read the maps, and Dispose unhooks everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Welsario.MultiVox.Base.StudyInspector.Base;
using Welsario.Dicom.Lib;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.StudyInspector.Inspector
{
    class StudyInspector : IStudyInspector, IDisposable
    {
        /// <summary>
        /// Both maps change only together, with imageStudyIds locked before studyImages in each
        /// mutator, so the two stay consistent and the lock order never varies.
        /// </summary>
        readonly Dictionary<Image, string> imageStudyIds = new Dictionary<Image, string>();
        readonly Dictionary<string, List<Image>> studyImages = new Dictionary<string, List<Image>>();

        public StudyInspector()
        {
            ImageSeriesList.Default.SeriesAdded += Default_SeriesAdded;
            ImageSeriesList.Default.SeriesRemoved += Default_SeriesRemoved;
            foreach (var series in ImageSeriesList.Default)
            {
                AddSeries(series);
            }
        }

        void Default_SeriesRemoved(object sender, SeriesEventArgs e)
        {
            RemoveSeries(e.Series);
        }

        void Default_SeriesAdded(object sender, SeriesEventArgs e)
        {
            AddSeries(e.Series);
        }

        void AddSeries(ImageSeries series)
        {
            // Frames already in the series are indexed first, and frames added later reach the
            // maps through Series_FrameAdded.
            AddImages(series.OfType<Image>());
            series.FrameAdded += Series_FrameAdded;
            series.FrameRemoved += Series_FrameRemoved;
        }

        void RemoveSeries(ImageSeries series)
        {
            RemoveImages(series.OfType<Image>());
            series.FrameAdded -= Series_FrameAdded;
            series.FrameRemoved -= Series_FrameRemoved;
        }

        void Series_FrameRemoved(object sender, ImageEventArgs e)
        {
            RemoveImages(new Image[] { e.Image });
        }

        void Series_FrameAdded(object sender, ImageEventArgs e)
        {
            AddImages(new Image[] { e.Image });
        }

        void AddImages(IEnumerable<Image> images)
        {
            lock (imageStudyIds)
            lock (studyImages)
            {
                foreach (var image in images)
                {
                    try
                    {
                        // Images without a DataSet are skipped, and an exception while reading the
                        // study module drops just that image from indexing.
                        if (image.DataSet != null)
                        {
                            var sm = new StudyModule(image.DataSet);
                            imageStudyIds[image] = sm.StudyInstanceUID;
                            List<Image> images2;
                            if (!studyImages.TryGetValue(sm.StudyInstanceUID, out images2))
                            {
                                // The first image of a study creates its list; for example, two
                                // frames of study A give studyImages[A] two entries.
                                studyImages[sm.StudyInstanceUID] = images2 = new List<Image>();
                            }
                            // An image added twice appears twice in the list, while imageStudyIds
                            // keeps one entry for it.
                            images2.Add(image);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        void RemoveImages(IEnumerable<Image> images)
        {
            lock (imageStudyIds)
            lock (studyImages)
            {
                foreach (var image in images)
                {
                    try
                    {
                        if (image.DataSet != null)
                        {
                            // The study UID is read again from the DataSet, not from
                            // imageStudyIds, to find the list to shrink.
                            var sm = new StudyModule(image.DataSet);
                            imageStudyIds.Remove(image);
                            List<Image> images2;
                            if (studyImages.TryGetValue(sm.StudyInstanceUID, out images2))
                            {
                                images2.Remove(image);
                                // Dropping an empty list keeps studyImages free of studies with no
                                // images, so after both frames of A are removed,
                                // GetLoadedImages(A) returns an empty array.
                                if (images2.Count == 0)
                                {
                                    studyImages.Remove(sm.StudyInstanceUID);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        public Image[] GetLoadedImages(string studyInstanceUID)
        {
            lock (studyImages)
            {
                List<Image> images;
                if (studyImages.TryGetValue(studyInstanceUID, out images))
                {
                    // Returns a copy, so callers can enumerate it after the lock is released while
                    // frames keep changing.
                    return images.ToArray();
                }
                else
                {
                    return new Image[] {};
                }
            }
        }

        public string GetStudyInstanceUID(Image image)
        {
            lock (imageStudyIds)
            {
                string studyInstanceUID;
                if (imageStudyIds.TryGetValue(image, out studyInstanceUID))
                {
                    return studyInstanceUID;
                }
                else
                {
                    // An image that was never indexed, or one without a DataSet, yields
                    // string.Empty.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Unhooks the list's SeriesAdded and SeriesRemoved handlers and the frame events of the
        /// series still in the list.
        /// </summary>
        public void Dispose()
        {
            ImageSeriesList.Default.SeriesAdded -= Default_SeriesAdded;
            ImageSeriesList.Default.SeriesRemoved -= Default_SeriesRemoved;
            // RemoveSeries also drops each series' images from both maps.
            foreach (var series in ImageSeriesList.Default)
            {
                RemoveSeries(series);
            }
        }
    }
}
