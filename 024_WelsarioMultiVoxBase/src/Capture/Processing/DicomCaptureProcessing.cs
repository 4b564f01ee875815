/*
 * Turns a bitmap into a DICOM capture series. It builds a new data set that copies patient and
 * study modules from a source, adds fresh series and SOP identifiers, writes the image to a
 * temporary folder and reads it back. It then attaches series info taken from an already loaded
 * series of the same study. Temporary folders share one name prefix, and the static constructor
 * deletes any that remain before the type is first used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;
using Welsario.Framework.IO;
using Welsario.Imaging;
using Welsario.MultiVox.Base.Capture.Base;
using Welsario.MultiVox.Base.DicomExport;
using Welsario.MultiVox.Info;
using Patient = Welsario.Dicom.Lib.PatientModule;
using Study = Welsario.Dicom.Lib.StudyModule;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Base.Capture.Processing
{
	class DicomCaptureImage : IDicomCaptureImage
	{
		/// <summary>
		/// Each new Guid gives a distinct folder under the temp path; a missing folder is created
		/// and passed to Security.AddReadWriteRightsToWorldSid.
		/// </summary>
		private static DirectoryInfo PressDirectoryInfo(Guid id)
		{
			var dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "CaptureDicomPress-" + id.ToString("N")));
			if (!dir.Exists)
			{
				dir.Create();
				// Refresh updates the cached state so later queries see the folder as existing.
				dir.Refresh();
				Security.AddReadWriteRightsToWorldSid(dir);
			}
			return dir;
		}

		static DicomCaptureImage()
		{
			try
			{
				var tempDirectoryInfo = new DirectoryInfo(Path.GetTempPath());
				var directoryInfos = tempDirectoryInfo.GetDirectories("CaptureDicomPress*");
				foreach (var directoryInfo in directoryInfos)
				{
					try
					{
						// A folder that can't be deleted is logged and skipped, so the others are
						// still removed.
						directoryInfo.Delete(true);
					}
					catch (Exception e)
					{
						Log.Write(e);
					}
				}
			}
			catch (Exception e_)
			{
				// Rethrowing here fails type initialization, so later uses of the class get a
				// TypeInitializationException.
				Log.WriteCritical(e_);
				throw;
			}


		}

		public ImageSeries CreateCaptureSeries(System.Drawing.Bitmap bitmap, DicomDataSet sourceDataSet)
		{
			Image image = Image.FromBitmap(bitmap);
			image.DataSet = CreateCaptureDataSet(sourceDataSet);

			ImageSeries imageSeries = new ImageSeries(image);


			// The returned image is the one read back from the first written file
			// (fileInfos[0][0]), not the in-memory bitmap.
			var fileInfos = DicomImageWriter.WriteImageSeries(new[] {imageSeries}, PressDirectoryInfo(Guid.NewGuid()), new DicomPackContext(new EmptyIProgress()));

			DicomDataSet ds;
			var imagePressed = DicomImageReader.GetStoreImages(StreamFactoryInstance.MultivoxLocalStreamFactory ,fileInfos[0][0].FullName, out ds).First();

			imageSeries = new ImageSeries(imagePressed);

			// First throws if no loaded series with the same StudyInstanceUID carries Information.
			var seriesInfo = FindSeriesInformation(new Study(sourceDataSet).StudyInstanceUID);
			imageSeries.InfoEx = SeriesInformation.Utils.SameStudySeriesInfo(seriesInfo);
			imagePressed.InfoEx = new ImageOverlayInfo(imagePressed, imageSeries.InfoEx);

			return imageSeries;
		}

		private Information FindSeriesInformation(string studyInstanceUID)
		{
			return (Information) ImageSeriesList.Default.Where(w => w.CenterFrame.DataSet != null && w.InfoEx is Information).Where(
				w => new Study(w.CenterFrame.DataSet).StudyInstanceUID == studyInstanceUID).First()
				.InfoEx;
		}







		/// <summary>
		/// Next series number per source SeriesInstanceUID; the first capture from a series gets
		/// 100, the second 101.
		/// </summary>
		private readonly Dictionary<string, int> captureCounterDict = new Dictionary<string, int>();

		private DicomDataSet CreateCaptureDataSet(DicomDataSet sourceDataSet)
		{
			var dataSet = new DicomDataSet();
			// Patient and study modules built from the source are copied only when Valid() accepts
			// them.
			foreach (Type type in new []{typeof(Patient), typeof(Study)})
			{
				var module = (DicomModule) Activator.CreateInstance(type, sourceDataSet);
				if (module.Valid())
					module.UpdateDataSet(dataSet);
			}
			var dataSetSeries = new SeriesModule(sourceDataSet);
			var capturedSeries = new SeriesModule
			{
				Modality =  dataSetSeries.Modality,
			};
			if (!captureCounterDict.ContainsKey(dataSetSeries.SeriesInstanceUID))
				captureCounterDict[dataSetSeries.SeriesInstanceUID] = 100;
			capturedSeries.SeriesNumber = captureCounterDict[dataSetSeries.SeriesInstanceUID]++;

			// The new series UID joins a fixed root with three random parts, each below 100000.
			capturedSeries.SeriesInstanceUID = DicomLib.NewImageUID("1.2.643.18619941.3",
				new Random().Next(100000).ToString(), new Random().Next(100000).ToString(),
				new Random().Next(100000).ToString());
			capturedSeries.SeriesDate = DateTime.Now.Date;
			// Series time is the span since midnight; 14:30 gives 14 h 30 min.
			capturedSeries.SeriesTime = DateTime.Now.Subtract(DateTime.Now.Date);
			capturedSeries.UpdateDataSet(dataSet);

			var commonModule = new SOPCommonModule
			{
				SOPClassUID = "1.2.840.10008.5.1.4.1.1.7.4"
			};
			commonModule.SOPInstanceUID =
				DicomLib.NewImageUID("1.2.643.18619941.3", new Random().Next(100000).ToString(),
					new Random().Next(100000).ToString(), new Random().Next(100000).ToString());
			commonModule.InstanceCreationDate = DateTime.Now.Date;
			commonModule.InstanceCreationTime = DateTime.Now.Subtract(commonModule.InstanceCreationDate.Value);
			commonModule.UpdateDataSet(dataSet);

			return dataSet;
		}
	}

	class ExportContext
	{
		public ExportContext()
		{
		}
	}
}
