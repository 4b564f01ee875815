/*
 * Wraps one drive and reads a DICOMDIR index from its root folder on demand. Each read of DicomDir
 * rescans the drive when it is ready, holding IsReading true until the scan ends even if it
 * throws, and clears the stored result when the drive is not ready.
 */
using System.IO;
using System.Linq;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.BaseControllers
{
	public class DicomCDMonitor
	{
		private DriveInfo driveInfo;
		private bool isReading;
		private DicomDir m_dicomDir;

		public DriveInfo DriveInfo
		{
			get { return driveInfo; }
		}

		public DicomDir DicomDir
		{
			get
			{
				if (driveInfo.IsReady)
				{
					try
					{
						IsReading = true;
						LoadCD();
					}
					finally
					{
						IsReading = false;
					}

				}
				else
				{
					DicomDir = null;
				}

				return m_dicomDir;
			}
			private set
			{
				if (m_dicomDir == value)
				{
					return;
				}
				m_dicomDir = value;
			}
		}

		public bool IsReading
		{
			get { return isReading; }
			private set { isReading = value; }
		}

		public DicomCDMonitor(DriveInfo driveInfo)
		{
			this.driveInfo = driveInfo;
		}

		public void LoadCD()
		{
			DicomDir dicomDir = null;
			// Only the root folder is searched, for a file named DICOMDIR in any case (file names
			// are case-sensitive on Linux).
			foreach (var dicomdirFile in driveInfo.RootDirectory.GetFiles().Where(f => string.Equals(f.Name, "dicomdir", System.StringComparison.OrdinalIgnoreCase)))
			{
				// A match that fails to open or parse is skipped silently and the next match is
				// tried; if none succeeds, DicomDir is set to null.
				try
				{
					using (var dicomdirStream = dicomdirFile.OpenRead())
					{
						dicomDir = new DicomDirReader(dicomdirStream).Read();
						break;
					}
				}
				catch
				{ }
			}
			DicomDir = dicomDir;
		}
    }
}
