/*
 * Persists one DICOM export flag through SerializableSettings in the application directory.
 */
using Welsario.Framework;

namespace Welsario.MultiVox.Configuration
{
	[SerializableSettings(SerializableSettingsLocation.ApplicationDirectory)]
	public class DicomExportParameters : SerializableSettings< DicomExportParameters>
	{
		public bool MakeSingleMultiframeModuleIfSourceMultiFrameModuleNotSpecified;
	}
}
