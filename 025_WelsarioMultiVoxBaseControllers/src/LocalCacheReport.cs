/*
 * Receives progress callbacks for one series being loaded from the local image cache and turns the
 * frame files into images of an ImageSeries that the application shows. A load runs
 * StartSeriesLoading or StartSeriesAppend, then any number of ABBFramesReady batches, then
 * FinishSeriesLoading, and CloseReport last. The __started flag makes frames and finishing throw
 * unless a start call came first. Frame headers are parsed on the calling thread, while changes to
 * the series and to ImageSeriesList.Default go through MultiVoxInstance.MainContext.Send. Progress
 * text is kept in LastReport and flagged to the owning LocalCacheReportControl, which drops the
 * report some time after it is closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using System.Threading;
using System.Xml;
using Welsario.Imaging.Store;
using Welsario.Imaging;
using System.Timers;
using Welsario.MultiVox.Configuration;
using Welsario.Framework;
using Welsario.EntLib.Logging;
using Welsario.MultiVox.Info;
using Welsario.Dicom.Lib;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers
{
	public class LocalCacheReport : MarshalByRefObject, ILocalCacheReport
	{
		/// <summary>
		/// Builds each Imaging.Image from a frame header element and its pixel data, reading
		/// through the read-only stream factory.
		/// </summary>
		private readonly ImageActivator activator;
		private readonly SendOrPostCallback callback;
		private readonly LocalCacheReportControl reportControl;
		private readonly object state;
		private bool __started;
		private bool __appending;
		private ImageSeries imageSeries;
		private Guid seriesGuid;
		private string seriesInfoXml;
		private SeriesUserRights rights;
		public SeriesUserRights Rights
		{
			get { return rights; }
		}

		/// <summary>
		/// Expected frame count for the progress percentage; null suppresses the percentage text,
		/// and StartSeriesAppend passes null when it falls back to a fresh load.
		/// </summary>
		private int? _imagesCount;
		private int framesLoaded;
		/// <summary>
		/// Set when a fresh load starts and used by FinishSeriesLoading to log the elapsed time.
		/// </summary>
		private DateTime? startLoadingTime;

		/// <summary>
		/// Report with no rights, callback or state, bound only to the given control.
		/// </summary>
		internal LocalCacheReport(LocalCacheReportControl reportControl)
			: this(null,reportControl, null, null)
		{
		}
		/// <summary>
		/// dataSets and binaryBoxes are handed to activator.CreateImage for every frame of the
		/// current load; binaryBoxes is cleared at each start, dataSets is not.
		/// </summary>
		private readonly List<DicomDataSet> dataSets = new List<DicomDataSet>();
		private Dictionary<Guid, Framework.BinaryBox> binaryBoxes=new Dictionary<Guid, Framework.BinaryBox>();

		public LocalCacheReport(SeriesUserRights rights, LocalCacheReportControl control, SendOrPostCallback callback, object state)
		{
			this.rights = rights;
			reportControl = control;
			this.callback = callback;
			this.state = state;
			this.activator = new ImageActivator(StreamFactoryInstance.ReadonlyStreamFactory);
		}

		#region ILocalCacheReport Members

		private string lastReport = "";
		public string LastReport
		{
			get { return lastReport; }
		}

		/// <summary>
		/// The control only sets a flag here; the label itself is rebuilt later by the control's
		/// timer on the UI thread.
		/// </summary>
		public void TextReport(string message)
		{
			lastReport = message;
			if (reportControl != null)
				reportControl.UpdateLabel();
		}

		/// <summary>
		/// Queues the cached copy on ImageReaderThread's stack, with a null second argument.
		/// </summary>
		public void FileStoredInLocalCache(string source_file, string cache_file)
		{
			ImageReaderThread.AddImageToStack(cache_file, null);
		}

		/// <summary>
		/// The report stays listed, with its last text visible, for 5 seconds; the one-shot timer
		/// then removes it from the control in timer_Elapsed.
		/// </summary>
		public void CloseReport()
		{
			System.Timers.Timer timer = new System.Timers.Timer(5000);
			timer.Elapsed+= timer_Elapsed;
			timer.AutoReset = false;
			timer.Start();

			// StartSeriesLoading and StartSeriesAppend call binaryBoxes.Clear, so they need a
			// report that has not been closed.
			imageSeries = null;
			binaryBoxes = null;
		}

		/// <summary>
		/// Throws unless a start call came first. For fresh loads the RIS lookup of a measurement
		/// named "default" runs on the calling thread, and the result is passed as Send's state so
		/// it is loaded after the series is marked complete.
		/// </summary>
		public void FinishSeriesLoading()
		{
			if (!__started)
			{
				throw new Exception("Series writing not started");
			}
			Measurement defaultMeasurement = null;
			if (! __appending)
			foreach (Measurement msr in RisInstance.Ris.GetMeasurements(RisInstance.Ris.GetImage(seriesGuid)))
			{
				if (msr.Name == "default")
				{
					defaultMeasurement = msr;
					break;
				}
			}


			// __started is cleared and the series marked Complete before the callback runs, so the
			// caller sees a finished series.
			MultiVoxInstance.MainContext.Send(o =>
			{
				__started = false;
				if (imageSeries != null)
					imageSeries.Complete = true;
				
				if (__appending)
				{
					UpdateConstructionTime();
				}

				Measurement msr = o as Measurement;
				if (msr != null)
					if (msr.Name == "default")
						MultiVoxInstance.Multivox.LoadMeasurement(msr.Guid);
				// Sorting runs before the callback, so the caller gets the series in
				// instance-number order when the setting is on.
				if (imageSeries != null)
					if (ControllersSettings.Instance.ForceImageNumberSortingAfterSeriesLoadingComplete)
						SortSeriesByImageNumber(imageSeries);
					
				if (callback != null)
					callback(state);
			    // The log needs both a fresh-load start time and a series that received at least
			    // one frame; image and series numbers come from the center frame's data set and
			    // stay null without one.
			    if (startLoadingTime.HasValue && imageSeries != null)
			    {
					Information information = imageSeries.InfoEx as Information;
			        if (information != null)
			        {
						TimeSpan loadingTime = DateTime.Now.Subtract(startLoadingTime.Value);
						int? imageNumber = null;
						int? seriesNumber = null;
						if (imageSeries.CenterFrame.DataSet != null)
						{
							imageNumber = new ImageModule(imageSeries.CenterFrame.DataSet).ImageNumber;
							seriesNumber = new SeriesModule(imageSeries.CenterFrame.DataSet).SeriesNumber;
						}
						Log.WriteInformation(
							string.Format("Loaded {6} frames: Patient: '{0}', Exam: '{1}/{2}', Loading time {3:n2} sec. Image/Series numbers: {4}/{5}",
							information.Patient.FullName,
							information.Exam, 
							information.Exam.CurrentCardInfo, 
							loadingTime.TotalSeconds,
							imageNumber,
							seriesNumber, imageSeries.Count),
							new Guid("B415C244-B919-41b2-954B-9F60E809AB4F"),
							new KeyValuePair<string, object>("LoadingTime", string.Format("{0:n3} sec", loadingTime.TotalSeconds)));
			        }
			    }

			}, defaultMeasurement);

		}

		private static void SortSeriesByImageNumber(ImageSeries imageSeries)
		{
			MultiVox.Base.ImageContextMenuStrip.ResortSeries(imageSeries,
			                                                 new Base.ImageContextMenuStrip.
			                                                 	SortOptions(
			                                                 	Base.ImageContextMenuStrip.SortEnum.InstanceNumber, true));
		}
		/// <summary>
		/// Copies the RIS ConstructionTime of the appended series into its Information, which
		/// LocalCacheReportControl.CheckConstructionImages reads to choose series younger than 12
		/// hours.
		/// </summary>
		private void UpdateConstructionTime()
		{
			Information information = imageSeries.InfoEx as Information;
			if (information != null)
			{
				Info.Image img = RisInstance.Ris.GetImage(imageSeries.Guid);
				information.Image.ConstructionTime = img.ConstructionTime;
			}
		}

		/// <summary>
		/// Throws if a load is in progress or if ImageSeriesList.Default already holds a series
		/// with this Guid, so existing series go through StartSeriesAppend. The series object
		/// itself is created by the first frame batch.
		/// </summary>
		public void StartSeriesLoading(Guid seriesGuid, string seriesInfoXml, int? imagesCount)
		{
			_imagesCount = imagesCount;
			framesLoaded = 0;
			this.seriesInfoXml = seriesInfoXml;
			if (__started)
			{
				throw new Exception("Series loading already started");
			}
			
			// The same list lock is taken while StartSeriesAppend scans for the series.
			lock (ImageSeriesList.Default)
			{
				foreach (ImageSeries imageSeries in ImageSeriesList.Default)
				{
					if (imageSeries.Guid == seriesGuid)
					{
						throw new InvalidOperationException("Series already loaded");
					}
				}
			}
			startLoadingTime = DateTime.Now;
			__started = true;
			imageSeries = null;
			__appending = false;

			binaryBoxes.Clear();

			this.seriesGuid = seriesGuid;
		}

		/// <summary>
		/// If no listed series matches the Guid, it falls back to a fresh load with unknown count;
		/// if the match is still marked incomplete, it throws.
		/// </summary>
		public void StartSeriesAppend(Guid seriesGuid, string seriesInfoXml)
		{
			ImageSeries append_series = null;
			lock (ImageSeriesList.Default)
			{
				foreach (ImageSeries imageSeries in ImageSeriesList.Default)
				{
					if (imageSeries.Guid == seriesGuid)
					{
						append_series = imageSeries;
					}
				}
			}
			if (append_series == null)
			{
				StartSeriesLoading(seriesGuid, seriesInfoXml, null);
				return;
			}
			if (!append_series.Complete)
			{
				throw new InvalidOperationException("Series append started");
			}
			imageSeries = append_series;
            this.seriesInfoXml = seriesInfoXml;
			__started = true;
			__appending = true;
			binaryBoxes.Clear();
			this.seriesGuid = seriesGuid;

			// Marks the series incomplete on the main context, so it counts as loading until
			// FinishSeriesLoading sets Complete again.
			MultiVoxInstance.MainContext.Send(w =>
			                                  	{
			                                  		((ImageSeries) w).Complete = false;
			                                  	}, append_series);
        }

        /// <summary>
        /// Logs any exception from _ABBFramesReady as critical instead of passing it to the caller;
        /// since images reach the series only after the loop, a failure drops the whole batch.
        /// </summary>
        public void ABBFramesReady(DataSourceFileNames[] fileNames, string[] frameStorageHeader)
        {
            try
            {
                this._ABBFramesReady(fileNames, frameStorageHeader);
            }
            catch (Exception ex)
            {
                Log.WriteCritical(ex.ToString());
            }
        }

		/// <summary>
		/// fileNames[i] pairs with the XML header frameStorageHeader[i]. Parsing and image creation
		/// run on the calling thread; the finished images go to the series in one main-context
		/// call.
		/// </summary>
		public void _ABBFramesReady(DataSourceFileNames[] fileNames, string[] frameStorageHeader)
		{
			if (!__started)
			{
				throw new Exception("Series writing not started");
			}
			List<Imaging.Image> imageList = new List<Imaging.Image>();
			for (int ff = 0; ff < fileNames.Length; ff++)
			{
				XmlDocument aDoc = new XmlDocument();
				aDoc.LoadXml(frameStorageHeader[ff]);
				Imaging.Image image;
				XmlElement image_el = aDoc.DocumentElement;
				// In append mode a header whose Guid is already in the series is skipped, so
				// frames sent again are not duplicated; skipped frames do not count toward
				// progress.
				if (__appending && image_el.GetAttribute("Guid") != string.Empty && IsInSeries(new Guid(image_el.GetAttribute("Guid"))))
					continue;

				FrameLoadProcess(fileNames[ff], image_el, out image);
				// The buffer scope is opened and closed at once when preloading is on, or when a
				// dimension exceeds 2000 and large-image loading is enabled; && binds tighter than
				// ||, so the size test pairs with LoadLargeImagesOnLoad.
				if (AppSettings.Instance.PreloadImageOnLoading || (image.Width > 2000 || image.Height > 2000) && LocalSettings.Instance.LoadLargeImagesOnLoad)
				{
					using (image.Data.GetBufferScope())
					{
						Log.WriteInformation("Large image preloaded");
					}
				}
				framesLoaded++;
				if (_imagesCount.HasValue)
				{
					// Integer percentage: 37 frames of 120 gives 37*100/120 = 30%.
					TextReport(string.Format("{0} {1}%", Properties.Resources.String_LoadingProgr, (framesLoaded*100/_imagesCount.Value)));
				}
				imageList.Add(image);
			}
			// Nothing is handed over when the batch was empty or every frame was skipped.
			if ( imageList.Count == 0)
			    return;
			MultiVoxInstance.MainContext.Send(o =>
			{
				Imaging.Image[] images = (Imaging.Image[])((object[])o)[0];
				// The first non-empty batch of a fresh load creates the series, attaches database
				// info, rights and RIS information, and publishes it in ImageSeriesList.Default;
				// later batches and appends add to it.
				if (imageSeries == null)
				{
					imageSeries = new ImageSeries(images);
					if (seriesInfoXml != null)
					{
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(seriesInfoXml);
						imageSeries.SeriesDbInfo = doc.DocumentElement;
					}
					MultiVoxSeriesInfo.SetInfo(imageSeries, new MultiVoxSeriesInfo{Rights=rights});	
					imageSeries.Complete = false;
					imageSeries.Guid = seriesGuid;
					imageSeries.InfoEx = RisInstance.Ris.GetInformation(seriesGuid);
					// Overlay info is built after InfoEx is set, because each image's overlay
					// takes the series information.
					foreach (Imaging.Image img in images)
					{
						img.InfoEx = new ImageOverlayInfo(img, imageSeries.InfoEx);
					}
					ImageSeriesList.Default.Add(imageSeries);
				}
				else
				{
					foreach (Imaging.Image img in images)
					{
						img.InfoEx = new ImageOverlayInfo(img, imageSeries.InfoEx);
						imageSeries.Add(img);
					}
				}
			}, new object[] { imageList.ToArray() }
			);
		}

		/// <summary>
		/// Reads the captured flag right after Send returns, so it depends on Send running the
		/// delegate before returning.
		/// </summary>
		private bool IsInSeries(Guid guid)
		{
			bool isInSeries = false;
			MultiVoxInstance.MainContext.Send(w =>
			                                    	{
			                                    		foreach (Imaging.Image img in imageSeries)
			                                    		{
			                                    			if (img.Guid == guid)
			                                    			{
			                                    				isInSeries = true;
			                                    				break;
			                                    			}
			                                    		}
			                                    	}, null);
			return isInSeries;
		}
		#endregion

		private void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			((System.Timers.Timer)sender).Dispose();
			if (reportControl != null)
				reportControl.RemoveReport(this);
		}


		/// <summary>
		/// A header without a Guid attribute gets a new one written into the element, so
		/// CreateImage always sees a Guid.
		/// </summary>
		private void FrameLoadProcess(DataSourceFileNames fileNames, XmlElement image_el, out Imaging.Image image)
		{
			if (image_el.GetAttribute("Guid") == string.Empty)
				image_el.SetAttribute("Guid", Guid.NewGuid().ToString());
            image = this.activator.CreateImage(image_el, fileNames.PixelData, binaryBoxes, dataSets);
			SeriesLoader.FrameLoadingPostprocess(image, image_el, fileNames);
		}
	}
}
