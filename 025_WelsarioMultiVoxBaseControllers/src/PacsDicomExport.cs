/*
 * Exports series from the RIS in DICOMDIR layout, either to a chosen folder or to the CD staging
 * folder, which is then burned. Both methods first run the HaspDeploymentAttribute check. They
 * load each series synchronously while moving progress up to 80 of 100, then write each series
 * into one shared DicomDir through one export context and dispose it. Either loop throws
 * InvalidOperationException when progress reports a cancel, and files written before that stay on
 * disk.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using Welsario.MultiVox.Base;
using Welsario.Imaging;
using Welsario.MultiVox.Info;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Framework.IO;

namespace Welsario.MultiVox.BaseControllers
{
	public static class PacsDicomExport
	{
		[Deployment, HaspDeployment]
		public static void ToFolderExport(DirectoryInfo targetInfo, Guid[] series, IProgress progress)
		{
			new HaspDeploymentAttribute().Check();

			if (!targetInfo.Exists)
			{
				targetInfo.Create();
			}

			int i = 1;
			List<ImageSeries> seriesList = new List<ImageSeries>();

			progress.StatusText = Properties.Resources.String_LoadingImages;
			progress.Maximum = 100;

			foreach (Guid g in series)
			{
				if (progress.Cancel)
				{
					throw new InvalidOperationException("User cancel exception");
				}

				ImageSeries loaded_series = Base.SyncSeriesLoader.LoadSeries(g, MultiVox.Base.RisInstance.Ris);

				// Only measurement sets named "default" are applied to the loaded series. Any
				// failure in lookup or loading is swallowed, and the series is exported without
				// measurements.
				try
				{
					var measurements_info =  MultiVox.Base.RisInstance.Ris.GetMeasurements(
						MultiVox.Base.RisInstance.Ris.GetImage(g));
					if ( measurements_info.Length > 0)
					{
						foreach (var m in measurements_info)
						{
							if (m.Name == "default")
							{
								MultiVox.Measurements.MeasurementsStore.LoadMeasurements(MultiVox.Base.RisInstance.Ris.LoadMeasurementData(m), new ImageSeries[] { loaded_series });
							}
						}
					}
				}
				catch
				{ }

				seriesList.Add(loaded_series);
				// Example: with 4 series, progress moves to 20, 40, 60 and 80.
				progress.Value = i++ * 80 / series.Length;
			}

			progress.StatusText = Properties.Resources.String_StartDICOMExport;

			DicomDir d = new DicomDir(new FileInfo(Path.Combine(targetInfo.FullName, "DICOMDIR")));

			i = 1;
			var context = new MultiVox.Base.DicomExport.DicomExportContext(progress);

			for (int j = 0; j < series.Length; j++)
			{
				if (progress.Cancel)
				{
					throw new InvalidOperationException("User cancel exception");
				}

				DicomImageWriter.WriteDicomDir(new[] { seriesList[j] }, d, context);
				seriesList[j].Dispose();
			}

			// The hook is called after every series has been written and disposed, and receives
			// the target path, the series list and the DicomDir.
			if (MultiVox.Base.DicomExport.DicomExportContext.PostProcessing != null)
			{
				MultiVox.Base.DicomExport.DicomExportContext.PostProcessing(targetInfo.FullName, seriesList.ToArray(), d);
			}

			progress.StatusText = Properties.Resources.String_ExportComplete;
		}

		[Deployment, HaspDeployment]
		public static void WriteCD(Guid[] series, IProgress progress)
		{
			new HaspDeploymentAttribute().Check();

			// The staging folder is deleted first, so the CD gets only this export's files.
			if (DicomExportForm.DicomDirFolder.Exists)
			{
				DicomExportForm.DicomDirFolder.Delete(true);
			}

			int i = 1;
			List<ImageSeries> seriesList = new List<ImageSeries>();


			progress.StatusText = Properties.Resources.String_LoadingImages;
			progress.Maximum = 100;

			foreach (Guid g in series)
			{
				if (progress.Cancel)
				{
					throw new InvalidOperationException("User cancel exception");
				}

				ImageSeries loaded_series = Base.SyncSeriesLoader.LoadSeries(g, MultiVox.Base.RisInstance.Ris);

				seriesList.Add(loaded_series);
				progress.Value = i++ * 80 / series.Length;
			}

			progress.StatusText = Properties.Resources.String_StartDICOMExport;

			DicomDir d = new DicomDir(new FileInfo(Path.Combine(DicomExportForm.DicomDirFolder.FullName, "DICOMDIR")));

			i = 1;
			var context = new MultiVox.Base.DicomExport.DicomExportContext(progress);

			for (int j = 0; j < series.Length; j++)
			{
				if (progress.Cancel)
				{
					throw new InvalidOperationException("User cancel exception");
				}

				var data = seriesList[j];
				DicomImageWriter.WriteDicomDir(new[] { data }, d, context);
				data.Dispose();
			}

			progress.StatusText = Properties.Resources.String_ExportComplete;


			// Burning starts only after every series has been written, and it is passed null.
			DicomExportForm.WriteCD(null);
		}
	}
}
