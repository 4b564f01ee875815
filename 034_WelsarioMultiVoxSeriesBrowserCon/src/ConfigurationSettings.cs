/*
 * Application-level serializable settings that name a plugin's assembly and type for the series
 * patient info control. Both fields default to empty strings.
 */
using Welsario.Framework;
using Welsario.Dicom.Lib;
using Welsario.Imaging;

namespace Welsario.MultiVox.SeriesBrowserControl
{
    [SerializableSettings(SerializableSettingsLocation.Application)]
    public class ConfigurationSettings : SerializableSettings<ConfigurationSettings>
    {
        #region public fields

        #region Plugins

        public string SeriesPatientInfoControlAssembly = "";

        public string SeriesPatientInfoControlType = "";

        #endregion Plugins

        #endregion public fields
    }
}
