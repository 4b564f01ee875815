/*
 * Per-user saved film maker options, where UseAutoDisplay defaults to true and backs
 * FilmAutoDisplayController.Enabled.
 */
using Welsario.Framework;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Mode2D.Film
{
    [SerializableSettings(SerializableSettingsLocation.User)]
    public class FilmMakerUserSettings : SerializableSettings<FilmMakerUserSettings>
    {
        public bool ShowShared;
        public bool UseAutoDisplay = true;
    }
}
