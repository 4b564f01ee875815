/*
 * Routes DICOM data sets between custom storages registered in the Ninject kernel, the RIS service
 * and the local disk store. Store offers the data set to each custom storage in turn. If none
 * accepts it, the data set goes to RIS under a loaded database series of the same study, or to
 * local storage when there is none. GetItems joins the custom storages' results with the router's
 * own lookup, which adds RIS results when a matching database series is loaded and always adds
 * local results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Info;
using Welsario.Dicom.Imaging;
using Welsario.MultiVox.Base.DataSetStorage.LocalStorage;
using Ninject;

namespace Welsario.MultiVox.Base.DataSetStorage
{
    internal class RouterStorage: IDataSetStorage
    {
        private readonly RisServiceStorage risStorage;
        private readonly LocalPerStudyStorage localStorage;

        public RouterStorage(RisServiceStorage risStorage, LocalPerStudyStorage localStorage)
        {
            this.risStorage = risStorage;
            this.localStorage = localStorage;
        }

        public void Store(DicomDataSet dataSet)
        {
            // The first custom storage whose StoreDataSet returns true ends the call; storages are
            // asked in the order GetAll returns them.
            foreach (var q in DependencyInjection.MainKernel.GetAll<ICustomRouterDataSetStorage>())
            {
                if (q.StoreDataSet(dataSet))
                {
                    return;
                }
            }

            var studyUID = new StudyModule(dataSet).StudyInstanceUID;
            // ToArray runs the iterator at once, so any ArgumentException for a missing study UID
            // is raised here, and the lock on the series list is held only during this call.
            var seriesByStudy = FindSeriesByStudy(studyUID).ToArray();
            // Only the first loaded database series of the study is used; it supplies the Guid for
            // RIS storage.
            var series = FromDb(seriesByStudy).FirstOrDefault();

            if (series != null)
            {
                risStorage.Store(dataSet, series.Guid);
            }
            else
            {
                localStorage.Store(dataSet);
            }
        }

        private IEnumerable<ImageSeries> FromDb(IEnumerable<ImageSeries> series)
        {
            // A series counts only if its InfoEx is an Information with IsFromDB set.
            return series.Where(w => w.InfoEx is Information).Where(w => ((Information)w.InfoEx).IsFromDB);
        }

        private IEnumerable<ImageSeries> FindSeriesByStudy(string studyInstanceUID)
        {
            if (string.IsNullOrEmpty(studyInstanceUID))
            {
                throw new ArgumentException("studyInstanceUID can't be null");
            }

            // Because this is an iterator, the argument check and the lock run only once
            // enumeration starts. The lock stays held until enumeration ends or the enumerator is
            // disposed.
            lock (ImageSeriesList.Default)
            {
                foreach (var series in ImageSeriesList.Default)
                {
                    // A series whose center frame has no data set cannot be matched and is
                    // skipped.
                    if (series.CenterFrame.DataSet == null)
                    {
                        continue;
                    }

                    var studyModule = new StudyModule(series.CenterFrame.DataSet);

                    if (studyInstanceUID != studyModule.StudyInstanceUID)
                    {
                        continue;
                    }

                    yield return series;
                }
            }
        }

        private IEnumerable<ImageSeries> FindSeriesByPatientID(string patientID)
        {
            if(string.IsNullOrEmpty(patientID))
            {
                throw new ArgumentException("patientID can't be null");
            }

            lock (ImageSeriesList.Default)
            {
                foreach (var series in ImageSeriesList.Default)
                {
                    if (series.CenterFrame.DataSet == null)
                    {
                        continue;
                    }

                    var patientModule = new PatientModule(series.CenterFrame.DataSet);

                    if (patientID != patientModule.ID)
                    {
                        continue;
                    }

                    yield return series;
                }
            }
        }

        public StorageItem[] GetItems(DataSetRequest request)
        {
            // Custom storage items come first, followed by the router's own RIS and local results.
            return DependencyInjection.MainKernel.GetAll<ICustomRouterDataSetStorage>().SelectMany(q => q.GetItems(request))
                .Concat(_GetItems(request))
                .ToArray();
        }

        private StorageItem[] _GetItems(DataSetRequest request)
        {
            IEnumerable<ImageSeries> pfs = null;
            IEnumerable<ImageSeries> sfs = null;
            IEnumerable<ImageSeries> listItems = null;

            // A null field adds no constraint. An empty string, however, reaches the Find methods
            // and throws ArgumentException when enumerated.
            if (request.PatientID != null)
            {
                pfs = FindSeriesByPatientID(request.PatientID);
            }
            if (request.StudyInstanceUID != null)
            {
                sfs = FindSeriesByStudy(request.StudyInstanceUID);
            }

            if (pfs != null && sfs != null)
            {
                // When both fields are given, Intersect keeps only series found by both patient
                // and study, using the series' own equality.
                listItems = pfs.Intersect(sfs);
            }
            else
            {
                listItems = pfs ?? sfs;
            }

            var series = FromDb(listItems).FirstOrDefault();

            if (series != null)
            {
                IEnumerable<StorageItem> rise;

                // Without a study, all RIS records of the patient are fetched; with a study, only
                // those of the matching series' exam. The RIS readers do no filtering, so SOP
                // class is filtered below.
                if (string.IsNullOrEmpty(request.StudyInstanceUID))
                {
                    rise = risStorage.GetItemsByPatient(((Information)series.InfoEx).Patient.Guid);
                }
                else
                {
                    rise = risStorage.GetItemsByExam(((Information)series.InfoEx).Exam.Guid);
                }

                return rise
                    .Where(w => FilterBySOPClassUid(w, request))
                    .Concat(localStorage.GetItems(request))
                    .ToArray();
            }

            return localStorage.GetItems(request);
        }

        /// <summary>
        /// An empty SOPClassUID in the request matches every item.
        /// </summary>
        private static bool FilterBySOPClassUid(StorageItem item, DataSetRequest request)
        {
            if (!string.IsNullOrEmpty(request.SOPClassUID))
            {
                if(item.SOPClassUID != request.SOPClassUID)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
