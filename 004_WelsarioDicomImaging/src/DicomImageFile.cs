/*
 * Opens a DICOM image through a stream from the given factory, reads its data set and pixel module
 * at construction, and derives the target pixel format and the image size from them. The reader
 * and stream stay open for the object's lifetime, and callers reach them through the Reader and
 * Stream properties. Dispose closes both and, for a temporary file, deletes it or, if deletion
 * throws, schedules deletion at reboot.
 */
namespace Welsario.Dicom.Imaging
{
	public class DicomImageFile : System.IDisposable
	{
		private bool isDisposed;

		private readonly bool temporaryFile;
		private readonly string fileName;
		private System.IO.Stream stream;
		private Welsario.Dicom.Lib.DicomDataSet dataSet;
		private readonly Welsario.Dicom.Lib.ImagePixelModule pixelModule;
		private Welsario.Dicom.Lib.DicomFileReader reader;
		private readonly Welsario.Imaging.PixelFormat format;
		private readonly System.Drawing.Size size;

		public bool IsDisposed { get { return isDisposed; } }

		public string FileName { get { return fileName; } }

		public System.IO.Stream Stream { get { return stream; } }

		public Welsario.Dicom.Lib.DicomDataSet DataSet { get { return dataSet; } }

		public Welsario.Dicom.Lib.ImagePixelModule PixelModule { get { return pixelModule; } }

		public Welsario.Dicom.Lib.DicomFileReader Reader { get { return reader; } }

		public Welsario.Imaging.PixelFormat Format { get { return format; } }

		public System.Drawing.Size Size { get { return size; } }

		public DicomImageFile(Welsario.Imaging.IReadonlyStreamFactory readonlyStreamFactory, string fileName, bool temporaryFile)
		{
			this.fileName = fileName;
			this.temporaryFile = temporaryFile;
			this.stream = readonlyStreamFactory.CreateStream(fileName);
			this.reader = new Welsario.Dicom.Lib.DicomFileReader(this.stream, DCMImageBufferStore.MemoryPool);
			this.dataSet = this.reader.ReadDataSet();
			this.pixelModule = new Welsario.Dicom.Lib.ImagePixelModule(this.dataSet);
			// The patch runs before the format and size are computed, so both read the pixel
			// module after it.
			if (DicomImageReader.IsMarotech(dataSet))
			{
				DicomImageReader.MarotechPatch_v1(dataSet, pixelModule);
			}
			this.format = DicomImageReader.ToTargetPixelFormat(pixelModule, null, null);
			// Width comes from Columns and height from Rows.
			this.size = new System.Drawing.Size(pixelModule.Columns, pixelModule.Rows);
		}

		~DicomImageFile()
		{
			Dispose();
		}

		/// <summary>
		/// Setting the reader and stream to null makes a later call, such as from the finalizer,
		/// skip closing and deleting.
		/// </summary>
		public void Dispose()
		{
			if (this.reader != null)
			{
				reader.Close();
				reader = null;
			}
			if (null != stream)
			{
				stream.Close();
				stream = null;
				// Deletion comes after the stream is closed, so this object no longer holds the
				// file open.
				if (temporaryFile)
				{
					try
					{
						System.IO.File.Delete(fileName);
					}
					catch
					{
						// With a null new name and this flag, Windows marks the file for deletion
						// at the next restart.
						MoveFileEx(fileName, null, MOVEFILE_DELAY_UNTIL_REBOOT);
					}
				}
			}
			isDisposed = true;
		}

		private const uint MOVEFILE_DELAY_UNTIL_REBOOT = 4;
		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "MoveFileEx")]
		private static extern bool MoveFileEx(string existingFileName, string newFileName, uint dwFlags);
	}
}
