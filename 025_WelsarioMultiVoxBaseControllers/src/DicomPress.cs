/*
 * Rewrites in-memory images into multi-frame DICOM files in temporary folders and repoints the
 * images at those files. Images not already backed by a DICOM store are grouped by format and
 * size. Each group is cloned into a fresh series and written by DicomImageWriter through an export
 * context. UpdateGroup then reopens the written file so each original image reads its own frame
 * from it. The static constructor removes any existing DicomPress* folders in the temp directory
 * before the first call.
 */
using System;
using System.Linq;
using Welsario.MultiVox.Base;
using Welsario.Imaging;
using Welsario.MultiVox.Info;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using System.Xml;
using System.IO;
using Welsario.EntLib.Logging;
using Welsario.Framework.IO;
using Welsario.MultiVox.Base.DicomExport;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers
{
	public static class DicomPress
	{
		/// <summary>
		/// A folder that cannot be deleted is logged and skipped. A failure to list the temp
		/// directory is logged as critical and rethrown, and after that every use of the type fails
		/// with TypeInitializationException.
		/// </summary>
		static DicomPress()
		{
			try
			{
				var temp_dir = new DirectoryInfo(System.IO.Path.GetTempPath());
				foreach (var d in temp_dir.GetDirectories("DicomPress*"))
				{
					try
					{
						d.Delete(true);
					}
					catch (Exception ex)
					{
						Log.Write(ex);
					}
				}
			}
			catch (Exception ex)
			{
				Log.WriteCritical(ex);
				throw;
			}
		}

		/// <summary>
		/// The folder name is built from the Guid in "N" format (32 hex digits, no dashes). Calls
		/// with the same id return the existing folder, and rights are granted only when the folder
		/// is created.
		/// </summary>
		private static System.IO.DirectoryInfo PressDirectoryInfo(Guid id)
		{
			var di =
				new DirectoryInfo(Path.Combine(System.IO.Path.GetTempPath(), ("DicomPress-" + id.ToString("N"))));
			if (!di.Exists)
			{
				di.Create();

				di.Refresh();
				// Other accounts get read and write rights because files written here are later
				// reopened by the image store; best effort, as a file system without ACLs (Mono on
				// Linux) keeps its own.
				try
				{
					di.AddReadWriteRightsToWorldSid();
				}
				catch (PlatformNotSupportedException)
				{
				}
			}
			return di;
		}

		public static void PressImages(Image[] images)
		{
			Log.WriteInformation("Press images begin");

			// Checked before anything is written, so one image without a data set aborts the whole
			// call with no files made.
			if (images.Where(w => w.DataSet == null).FirstOrDefault() != null)
			{
				throw new ArgumentException("All images must contain DicomDataSet");
			}

			// One Guid per call, so every group of this call is written into the same folder.
			var guid = Guid.NewGuid();

			var groups = GroupSeries(images);
			Log.WriteInformation(string.Format("Groups count: {0}", groups.Length));
			foreach (var group in groups)
			{
				var new_series = MakeCloneSeries(null, group);

				IDicomExportContext context = new DicomPackContext(new EmptyIProgress());
				// A factory attached to the first image's series replaces the default pack
				// context; it gets a fresh kernel in which IProgress resolves to EmptyIProgress.
				if (MultiVoxAttached<ImageSeries, IDicomExportContextFactory>.Default.ContainsKey(group[0].Series))
				{
					var f = MultiVoxAttached<ImageSeries, IDicomExportContextFactory>.Default[group[0].Series];

					Log.WriteInformation("Using attached context:" + f.GetType());
					var k = new Ninject.StandardKernel();
					k.Bind<IProgress>().To<EmptyIProgress>();
					context = f.CreateContext(k);
				}

				var di = PressDirectoryInfo(guid);
				Log.WriteInformation("Target folder:" + di);
				Log.WriteInformation("Export context:" + context.GetType());

				// A single series is written, and the first element of the first result is taken
				// as the file for this group.
				var bindef = DicomImageWriter.WriteImageSeries(new[] { new_series }, di, context)[0][0];


				UpdateGroup(group, bindef);
			}
		}

		/// <summary>
		/// Unlike PressImages, each clone carries the series' database info, and the context gets
		/// the patient and exam, which are also bound as constants for an attached factory.
		/// </summary>
		public static void ProcessImageSeries(ImageSeries series, Patient patient, Exam exam)
		{
			Log.WriteInformation("Press imageseries begin");
			var guid = Guid.NewGuid();

			var groups = GroupSeries(series);
			Log.WriteInformation(string.Format("Groups count: {0}", groups.Length));
			foreach (var group in groups)
			{
				var new_series = MakeCloneSeries(series, group);					

				IDicomExportContext context = new ImagePressContext(new EmptyIProgress(), patient, exam, series);

				if (MultiVoxAttached<ImageSeries, IDicomExportContextFactory>.Default.ContainsKey(series))
				{
					var k = new Ninject.StandardKernel();
					k.Bind<Patient>().ToConstant(patient).InTransientScope();
					k.Bind<Exam>().ToConstant(exam).InTransientScope();
					k.Bind<IProgress>().To<EmptyIProgress>();
					context = MultiVoxAttached<ImageSeries, IDicomExportContextFactory>.Default[series].CreateContext(k);
				}

				var di = PressDirectoryInfo(guid);

				Log.WriteInformation("Target folder:" + di);
				Log.WriteInformation("Export context:" + context.GetType());


				try
				{
					var bindef = DicomImageWriter.WriteImageSeries(new[] {new_series}, di, context)[0][0];
					UpdateGroup(group, bindef);
				}
				catch (Exception ex)
				{
					Log.WriteCritical(ex);
					throw ex;
				}
			}

		}

		/// <summary>
		/// Создает для группы ImageSeries, с которым можно работать
		/// </summary>
		/// <param name="group"></param>
		/// <returns></returns>
		private static ImageSeries MakeCloneSeries(ImageSeries series, Image[] group)
		{
			// Writing works on clones, and the original images in the group are repointed
			// afterwards by UpdateGroup.
			ImageSeries new_series = new ImageSeries(group.Select(w => (Image) w.Clone()).ToArray());

			if (series != null && series.SeriesDbInfo != null)
			{
				new_series.InitializeSeriesDbInfo();
				new_series.SeriesDbInfo = (XmlElement) Image.Document.ImportNode(series.SeriesDbInfo, true);
			}
			return new_series;
		}

		/// <summary>
		/// Обновляет данные группы, после записи в файл
		/// </summary>
		/// <param name="group"></param>
		/// <param name="fi"></param>
		private static void UpdateGroup(Image[] group, FileInfo fi)
		{
			try
			{
				fi.AddReadWriteRightsToWorldSid();
			}
			catch (PlatformNotSupportedException)
			{
			}
			// The data set is read without checking its content and is shared by every image of
			// the group. Frame i of the file is paired with group[i] by position.
			DicomDataSet binfo;
			using (var stream = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (var reader = new DicomFileReader(stream))
			{
				reader.CheckDataContent = false;
				binfo = reader.ReadDataSet();
			}
			var dd = new DicomImageFile(MultiVox.Base.StreamFactoryInstance.MultivoxLocalStreamFactory, fi.FullName, true);


			for (int i = 0; i < group.Length; i++)
			{
				var im = group[i];
				var bd = new DirectImageBufferProxy(im.Width, im.Height, im.Format, new DCMImageBufferStore(dd, i, im.Format));
				im.SetData(bd);
				im.StoreDescription.Clear();
				im.StoreDescription.ModuleType = typeof(DCMImageBufferStore);
				im.StoreDescription.FileName = fi.FullName;
				im.StoreDescription.FrameIndex = i;
				im.StoreDescription.StoreType = StoreType.Dicom;
				im.DataSet = binfo;
			}
		}

		/// <summary>
		/// Группирует серию в соответствии с требованиями алгоритма. Все кадры в одной группе
		/// должны иметь одинаковый размер и формат
		/// </summary>
		/// <param name="series"></param>
		/// <returns></returns>
		private static Image[][] GroupSeries(System.Collections.Generic.IEnumerable<Image> series)
		{
			// Example: three 512x512 frames in one format plus one 256x256 frame give two groups,
			// of three and one. Images already backed by DICOM storage are left out and keep their
			// data.
			var groups =
				series
					.Where(image => !IsDBStoredImage(image))
					.GroupBy(image => new { image.Format, image.Size })
					.Select(q => q.ToArray())
					.ToArray();
			return groups;
		}

		/// <summary>
		/// An image counts as stored when its buffer proxy already reads from a DICOM store, or
		/// when its store description holds a non-empty database file Guid. Images whose data is
		/// not a DirectImageBufferProxy never count.
		/// </summary>
		private static bool IsDBStoredImage(Image image)
		{
			if (image.Data is DirectImageBufferProxy)
			{
				if (((DirectImageBufferProxy)image.Data).BufferStore is DCMImageBufferStore)
				{
					return true;
				}

				if (image.StoreDescription != null && image.StoreDescription.DbFileGuid != Guid.Empty)
				{
					return true;
				}
			}
			return false;
		}
	}
}
