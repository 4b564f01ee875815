/*
 * Saves an image series into the local DICOM database and looks up the stored files for a series
 * UID, initializing the shared Storage on first use. When no storage folder is configured, saving
 * asks the user for one first.
 */
using System;
using System.Windows.Forms;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base.LocalDICOMStorage.Base;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.MultiVox.Base.Properties;
using Welsario.Windows.Forms;

namespace Welsario.MultiVox.Base.LocalDICOMStorage.Processing
{
	internal class StoreToLocalStorage : IStoreToLocalDicomStorage
	{
		private readonly IWin32Window window;

		public StoreToLocalStorage(IWin32Window window)
		{
			this.window = window;
		}

		#region Implementation of IStoreToLocalDicomStorage

		public void StoreSeriesToDicomStorage(ImageSeries series)
		{
			// A failed initialization is logged and shown to the user, but the method still goes
			// on to the path check and the save attempt.
			try
			{
				if (!Storage.Initialized)
				{
					Storage.Init();
				}
			}
			catch (Exception e)
			{
				Log.WriteCritical(e);
				ErrorBox.Show(MultiVoxInstance.MainForm, Resources.String_LocalDBInitializationFailed);
			}

			if (string.IsNullOrEmpty(SerializableSettings<LocalDBSettings>.Instance.StoragePath))
			{
				// The path dialog is shown once; if the user cancels it, no path is set.
				Storage.ShowStoragePathDialog(MultiVoxInstance.MainForm);
			}
			// The setting is read again because the dialog above may have just filled it in.
			if (!string.IsNullOrEmpty(SerializableSettings<LocalDBSettings>.Instance.StoragePath))
			{
				Storage.SaveSeries(MultiVoxInstance.MainForm, series);
			}
		}



		public string[] GetFilesWithSeriesInstanceUID(string seriesInstanceUID)
		{
			// Unlike the save path, initialization errors here are not caught and reach the
			// caller.
			if(!Storage.Initialized)
				Storage.Init();

		    return Storage.FilesWithSeriesInstanceUID(seriesInstanceUID);
		}
		#endregion
	}
}
