/*
 * Serves the IMultiVox interface as a MarshalByRefObject, so calls can come in from another
 * application domain or process through .NET remoting. Most methods do not act on the calling
 * thread. They Post a delegate to MultiVoxInstance.MainContext, so work on
 * ImageSeriesList.Default, the main form and the series browser runs later on that context while
 * the caller returns at once; only SelectAndGetExportImagePNGStream waits, through Send. Database
 * saves get a not-supported message box. Loads go either to LocalCacheHelper or to RisInstance.Ris
 * once WaitRisService confirms a connection. Registered callback clients sit in one static list
 * that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Welsario.Configuration.Data;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Utils;
using Welsario.Dicom.Services;
using Welsario.Dicom.Windows;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Controls;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Copyright;
using Welsario.MultiVox.Dialogs;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.SeriesBrowserControl;
using Welsario.Windows.Controls;
using Welsario.Windows.Forms;
using ModeSwitcher=Welsario.MultiVox.Base.ModeSwitcher;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;


namespace Welsario.MultiVox.BaseControllers
{
	public class MiniVoxMultiVox : MarshalByRefObject, IMultiVox
	{
		/// <summary>
		/// Static, so every instance and every remoting client shares one list. Register and
		/// UnRegister lock on it, and ClientNotifyers returns this same list object.
		/// </summary>
		private static readonly List<IMultiVoxCallbackNotify> m_ClientNotifyers = new List<IMultiVoxCallbackNotify>();
		public static List<IMultiVoxCallbackNotify> ClientNotifyers
		{
			get { return m_ClientNotifyers; }
		}
        public void LoadImageFile(string path)
        {
			LocalCacheHelper.AsyncLocalCacheLoadFile(path);
        }

		/// <summary>
		/// Returns its argument unchanged, so a client can tell that the remote object answers.
		/// </summary>
		public int Ping(int v)
        {
            return v;
        }
        public void BringToFront()
        {
            // Posted, so activation happens on the main context after this call has returned.
            MultiVoxInstance.MainContext.Post((a) => { Framework.BringProcessToTop.Activate(); }, null);
        }
        /// <summary>
        /// Загружает файл по пути loacalCachePath
        /// </summary>
        /// <param name="path"></param>
        public void LoadLocalCacheFile(string path)
        {
            ImageReaderThread.AddImageToStack(path, null);
        }

        /// <summary>
        /// Загружает серию в текущую закладку.
        /// Если серия уже загружена - то активирует её
        /// </summary>
        /// <param name="series"></param>
        public void LoadDBImages(Guid series)
        {
            // Passes rights that forbid modifying the presentation image.
            LoadDBImage(series, new SeriesUserRights() { CanUserModifyPresentationImageFlag = false });
        }

        /// <summary>
        /// Сохраняет серию в DB
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="ImageSeriesID"></param>
        public void SaveImageSeriesToDB(Guid examID, Guid[] ImageSeriesID)
        {
            // Uses default SaveSeriesParameters; the three-argument overload only shows the
            // not-supported message.
            SaveImageSeriesToDB(examID, ImageSeriesID, new SaveSeriesParameters());
        }

        /// <summary>
        /// Сохраняет серию в DB
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="ImageSeriesID"></param>
        /// <param name="seriesParameters"></param>
        public void SaveImageSeriesToDB(Guid examID, Guid[] ImageSeriesID, SaveSeriesParameters seriesParameters)
        {
            // Posted to the main context with the main form as owner; no series is written,
            // whatever the arguments.
            MultiVoxInstance.MainContext.Post(
                (a) => { MessageBox.Show(MultiVoxInstance.MainForm, "Данная операция не поддерживается просмотровыми станциями"); }, null);
        }

        /// <summary>
        /// Закрывает все серии
        /// </summary>
        public void CloseAllImages()
        {
            // Empties ImageSeriesList.Default on the main context, after this call has returned.
            MultiVoxInstance.MainContext.Post((a) => { ImageSeriesList.Default.Clear(); }, null);
        }
        
        /// <summary>
        /// Закрывает указанные серии
        /// </summary>
        /// <param name="series"></param>
        public void CloseImageSeries(Guid[] series)
        {
            // The array travels as the Post state object and is cast back inside the delegate.
            MultiVoxInstance.MainContext.Post((sl) => { _CloseImageSeries((Guid[]) sl); }, series);
        }

        /// <summary>
        /// For each guid, removes the first open series with that Guid. Guids with no open series
        /// are ignored, and an empty array changes nothing.
        /// </summary>
        private void _CloseImageSeries(Guid[] guids)
        {
            foreach (var guid in guids)
            {
                foreach (var series in ImageSeriesList.Default)
                    if (series.Guid == guid)
                    {
                        // break ends the inner foreach right after Remove, so the enumeration
                        // never resumes over the list it just changed.
                        ImageSeriesList.Default.Remove(series);
                        break;
                    }
            }
        }

        /// <summary>
        /// Сохраняет все текущие серии
        /// с указанным ExamID
        /// </summary>
        /// <param name="examID"></param>
        public void SaveAllUnsavedImages(Guid examID)
        {
            // The grouping and saving run on the main context; examID reaches the delegate as the
            // Post state.
            MultiVoxInstance.MainContext.Post((exam) =>
                                             {
                                                 // Brings this process to the front before the save
                                                 // attempts.
                                                 BringProcessToTop.Activate();
                                                 // Groups the open series by exam. Series loaded from
                                                 // the database with a known exam go under that
                                                 // exam's guid, and all others go under examID. For
                                                 // example, two DB series of exam A plus one local
                                                 // series with examID B give {A:[s1,s2], B:[s3]}.
                                                 var exams = new Dictionary<Guid, List<Guid>>();
                                                 foreach (var series in ImageSeriesList.Default)
                                                 {
                                                     var info = series.InfoEx as Information;
                                                     if (info != null && info.IsFromDB && info.Exam != null)
                                                     {
                                                         if (!exams.ContainsKey(info.Exam.Guid))
                                                         {
                                                             exams[info.Exam.Guid] = new List<Guid>();
                                                         }
                                                         exams[info.Exam.Guid].Add(series.Guid);
                                                     }
                                                     else
                                                     {
                                                         if (!exams.ContainsKey((Guid)exam))
                                                         {
                                                             exams[(Guid)exam] = new List<Guid>();
                                                         }
                                                         exams[(Guid)exam].Add(series.Guid);
                                                     }
                                                 }
                                                 // Makes one SaveImageSeriesToDB call per group. Each
                                                 // call ends in the not-supported message box, so N
                                                 // groups show N boxes.
                                                 foreach (var guidE in exams.Keys)
                                                 {
                                                     SaveImageSeriesToDB((Guid)exam, exams[guidE].ToArray());
                                                 }

                                             }, examID);
        }

        /// <summary>
        /// Сохраняет указанные серии
        /// </summary>
        /// <param name="ImageSeriesID"></param>
        public void UpdateDBImages(Guid[] ImageSeriesID)
        {
            // Runs on the main context. Each open series whose Guid is in ImageSeriesID and whose
            // InfoEx is Information is saved under its own exam.
            MultiVoxInstance.MainContext.Post((a) =>
            {
                foreach (var series in ImageSeriesList.Default)
                {
                    // Array.IndexOf is a linear search, and a null ImageSeriesID throws inside the
                    // posted delegate.
                    if (Array.IndexOf(ImageSeriesID, series.Guid) >= 0)
                    {
                        if (series.InfoEx is Information)
                        {
                            Information dbInfo = series.InfoEx as Information;
                            // Series with no exam or an empty exam
                            // guid are skipped.
                            if (dbInfo.Exam != null && dbInfo.Exam.Guid != Guid.Empty)
                            {
                                SaveImageSeriesToDB(dbInfo.Exam.Guid, new[] { series.Guid });
                            }
                        }
                    }
                }
            }, null);
        }

        /// <summary>
        /// Shows the message on the calling thread with no owner window, unlike the posted message
        /// in SaveImageSeriesToDB.
        /// </summary>
        public void ShowSaveImagesDialog(Guid examID)
        {
            MessageBox.Show("Данная операция не поддерживается просмотровыми станциями");
        }

        public void ShowSaveImagesDialog(Guid examID, SaveSeriesParameters saveSeriesParameters)
        {
            MessageBox.Show("Данная операция не поддерживается просмотровыми станциями");
        }

        /// <summary>
        /// загружает указанную в БД серию
        /// </summary>
        /// <param name="series"></param>
        public void LoadDBImage(Guid series, SeriesUserRights rights)
        {
            // Only the guid reaches _LoadDBImages, which therefore runs on the main context.
            MultiVoxInstance.MainContext.Post((w) => { _LoadDBImages((Guid)w); }, series);
        }

        /// <summary>
        /// Обновляет информацию о серии в БД
        /// </summary>
        /// <param name="series"></param>
        /// <param name="info"></param>
        public void UpdateSeriesDBInfo(Guid series, SeriesDBInfo info)
        {
            // Post carries a single state object, so the guid and the info are packed into an
            // object[] and unpacked at indexes 0 and 1.
            MultiVoxInstance.MainContext.Post((w) => {  _UpdateSeriesDBInfo((Guid)((object[])w)[0], (SeriesDBInfo)((object[])w)[1]); }, new object[] { series, info });

        }

        private void _UpdateSeriesDBInfo(Guid guid, SeriesDBInfo seriesDBInfo)
        {
            SeriesDBInfo.UpdateSeriesDBInfo(guid, seriesDBInfo);
        }

        /// <summary>
        /// Загружает указанный файл дикома
        /// </summary>
        /// <param name="file"></param>
        public void LoadDICOMFile(string file)
        {
			// Loading runs on a thread-pool thread, so the call returns before the file is read.
			ThreadPool.QueueUserWorkItem(
				(filename) => LocalCacheHelper.LoadDicomFile((string)filename),
				file);
        }

        /// <summary>
        /// Загружает указанный каталог с дикомом
        /// </summary>
        /// <param name="folder"></param>
        public void LoadDICOMFolder(string folder)
        {
            // Parsing the folder runs on the calling thread. Any exception from parsing or from
            // queuing the records is caught and dropped, so the caller gets no signal.
            try
            {
                DicomDir dir = DicomDirBuilder.ParseFolder(folder, new EmptyIProgress(), true);
                // Flattens the parsed tree into one record per image before handing the records to
                // the asynchronous loader.
                LocalCacheHelper.AsyncDicomLoading(GetAllRecords(dir, folder));
            }
            catch 
            {
            }
        }

        public void OpenDicomFile(string filePath)
        {
            LocalCacheHelper.OpenDicomFile(filePath);
        }

        /// <summary>
        /// Runs on the main context. Waits for the database service, then either activates an
        /// already open series with this guid or asks RisInstance.Ris to put the series, with a
        /// fresh report from LocalCacheReportControl.
        /// </summary>
        private void _LoadDBImages(Guid guid)
        {
            if (!WaitRisService())
            {
                InformationBox.Show("Нет подсоединения");
                return;
            }

            foreach (var imageSeries in ImageSeriesList.Default)
            {
                if (imageSeries.Guid == guid)
                {
                    // Activation is posted again rather than done inline, so it runs after this
                    // method has returned.
                    MultiVoxInstance.MainContext.Post((o) => { ModeSwitcher.Switcher.CurrentMode.InitParams.SeriesBrowserControl.ActivateSeries((ImageSeries)o); }, imageSeries);
                    return;
                }
            }
			ILocalCacheReport report = LocalCacheReportControl.CreateReport();
			RisInstance.Ris.PutDbImageSeries(guid, report);
        }

        /// <summary>
        /// Pings RisInstance.Ris up to 1000 times and sleeps 100 ms after each failure, so it gives
        /// up after about 100 seconds of sleeping. A false Ping and an exception both count as
        /// failures. Returns true at the first successful ping, and blocks the calling thread while
        /// it waits.
        /// </summary>
        public static bool WaitRisService()
        {
            bool res;
            int i = 0;
            while (true)
            {
                try
                {
                    if (!RisInstance.Ris.Ping())
                        throw new Exception("Wait db connection");
                    res = true;
                    break;
                }
                catch
                {
                    Thread.Sleep(100);
                    i++;
                    // i reaches 1000 only after 1000 failed attempts. For example, success on the
                    // fifth try returns true after about 400 ms of sleep.
                    if (i == 1000)
                    {
                        res = false;
                        break;
                    }
                    continue;
                }
            }
            return res;
        }

        /// <summary>
        /// Активирует РИС
        /// </summary>
        public static void ActivateRIS()
        {
            try
            {
                // The process name is the file name of DataBaseProcessPath without its extension;
                // a path ending in db.exe looks for processes named db.
                var processName = Path.GetFileNameWithoutExtension(SerializableSettings<LocalSettings>.Instance.DataBaseProcessPath);
                var databasePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), SerializableSettings<LocalSettings>.Instance.DataBaseProcessPath);
                var ris = Process.GetProcessesByName(processName);
                // Only the first matching process is activated. With none running nothing happens,
                // and any exception in this block is swallowed.
                if (ris.Length != 0)
                    Framework.BringProcessToTop.Activate(ris[0]);
            }
            catch{}
        }

        /// <summary>
        /// Walks the DicomDir tree patient, study, series, image and returns one DicomDialogResult
        /// per image record, each carrying its parent records and the root folder. An empty
        /// directory gives an empty array. A sub-record of another type at any level makes the
        /// foreach cast throw.
        /// </summary>
        private DicomDialogResult[] GetAllRecords(DicomDir dir, string rootPath)
        {
            List<DicomDialogResult> res = new List<DicomDialogResult>();
            foreach (DicomDirPatientRecord patient in dir.SubRecords)
            {
                foreach (DicomDirStudyRecord study in patient.SubRecords)
                {
                    foreach (DicomDirSeriesRecord series in study.SubRecords)
                    {
                        foreach (DicomDirImageRecord record in series.SubRecords)
                        {
                            DicomDialogResult result = new DicomDialogResult(
                                patient,
                                study,
                                series,
                                record,
                                rootPath);
                            res.Add(result);
                        }
                    }
                }
            }
            return res.ToArray();
        }

        /// <summary>
        /// Minimizes the main window only if no series is open when the posted delegate runs, not
        /// when this call is made.
        /// </summary>
        public void HideIfImageListEmpty()
        {
            MultiVoxInstance.MainContext.Post((a) =>
                                                  {
                                                      if (ImageSeriesList.Default.Count == 0 && MultiVoxInstance.MainForm is Form)
                                                      {
                                                          ((Form) MultiVoxInstance.MainForm).WindowState =
                                                              FormWindowState.Minimized;
                                                      }
                                                  }, null);
        }

        /// <summary>
        /// Closes every series except those of the listed patients. Series whose InfoEx is not
        /// Information are always closed. Information series with a null Patient are always kept.
        /// </summary>
        public void CloseImagesP(Guid[] patientExceptions)
        {
            MultiVoxInstance.MainContext.Post((patExc) =>
                                                  {
                                                      // ToArray takes a snapshot, so Remove can be called
                                                      // while looping.
                                                      foreach (var imageSeries in ImageSeriesList.Default.ToArray())
                                                      {
                                                          if (imageSeries.InfoEx is Information)
                                                          {
                                                              var infoEx = imageSeries.InfoEx as Information;
                                                              if (infoEx.Patient != null)
                                                              {
                                                                  if (Array.IndexOf((Guid[])patExc, infoEx.Patient.Guid) < 0)
                                                                      ImageSeriesList.Default.Remove(imageSeries);
                                                              }
                                                          }
                                                          else
                                                              ImageSeriesList.Default.Remove(imageSeries);
                                                              
                                                      }
                                                  }, patientExceptions);
        }

        /// <summary>
        /// Closes every open series whose Guid is not in seriesExceptions; an empty array closes
        /// all of them.
        /// </summary>
        public void CloseImages(Guid[] seriesExceptions)
        {
            MultiVoxInstance.MainContext.Post((exc) =>
            {
                foreach (var imageSeries in ImageSeriesList.Default.ToArray())
                {
                    if (Array.IndexOf((Guid[])exc, imageSeries.Guid) < 0)
                        ImageSeriesList.Default.Remove(imageSeries);
                }
            }, seriesExceptions);
        }

        /// <summary>
        /// Duplicates are allowed: registering the same notifier twice adds it twice.
        /// </summary>
        public void RegisterMultiVoxCallback(IMultiVoxCallbackNotify notify)
        {
            lock (m_ClientNotifyers)
            {
                m_ClientNotifyers.Add(notify);
            }
        }

        /// <summary>
        /// Removes every occurrence of notify, under the same lock as registration.
        /// </summary>
        public void UnRegisterMultiVoxCallback(IMultiVoxCallbackNotify notify)
        {
            lock (m_ClientNotifyers)
            {
                // index tracks the position in the live list while i walks the snapshot, and each
                // RemoveAt is followed by a decrement to keep the two aligned. For example,
                // removing A from [A,B,A]: i=0 removes at 0, index runs -1 then 0 for B, then i=2
                // has index 1 and removes the second A, leaving [B].
                var index = 0;
                var itemArray = m_ClientNotifyers.ToArray();
                for (var i = 0; i < itemArray.Length; i++, index++)
                {
                    if (itemArray[i] == notify)
                    {
                        m_ClientNotifyers.RemoveAt(index);
                        index--;
                    }
                }
            }
        }

        public void ShowExamTab(Guid examTab)
        {
            // Set directly on the calling thread, without posting to the main context.
            MultiVoxInstance.CurrentExamGuid = examTab;
        }

        /// <summary>
        /// Lists the object URI of each well-known service type registered with .NET remoting in
        /// this application domain, in the order RemotingConfiguration returns them.
        /// </summary>
        public string[] RegisteredServices
        {
            get
            {
                var registered = System.Runtime.Remoting.RemotingConfiguration.GetRegisteredWellKnownServiceTypes();
                var res = new string[registered.Length];
                for (var i = 0; i < res.Length; i++)
                {
                    res[i] = registered[i].ObjectUri;
                }
                return res;
            }
        }

        public void CloseMultiVox()
        {
            // Close runs on the main context; if MainForm is not a Form, nothing happens.
            MultiVoxInstance.MainContext.Post((a) =>
                                                  {
                                                      var form = MultiVoxInstance.MainForm as Form;
                                                      if (form != null)
                                                          form.Close();
                                                  }, null);
        }

        public void HideMultiVox()
        {
            MultiVoxInstance.MainContext.Post((a) =>
                                                  {
                                                      if (MultiVoxInstance.MainForm is Form)
                                                      {
                                                          ((Form)MultiVoxInstance.MainForm).WindowState =
                                                              FormWindowState.Minimized;
                                                      }
                                                  }, null);
        }

		public void LoadMeasurement(Guid measurementID)
		{
			// The loader is created on the calling thread, but its LoadMeasurement runs on the
			// main context. measurementID is captured by the closure rather than passed as the
			// Post state.
			MeasurementsLoader loader = new MeasurementsLoader();
			MultiVoxInstance.MainContext.Post((a) => { loader.LoadMeasurement(measurementID); }, null);
		}

        public Stream SelectAndGetExportImagePNGStream(int? requestWidth, int? requestHeight)
        {
            Stream res = null;
            // Send, unlike Post elsewhere in this class, blocks until the delegate has run on the
            // main context, so res is assigned before it is returned. It stays null if the helper
            // returns null.
            MultiVoxInstance.MainContext.Send((a) =>
            {
                res = SelectAndExport.SelectAndExportHelper.SelectAndGetExportImagePNGStream(requestWidth, requestHeight);
            }, null);
            return res;
        }
    }
}
