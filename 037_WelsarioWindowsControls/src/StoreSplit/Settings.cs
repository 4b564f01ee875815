/*
 * Per-user settings persisted by the SerializableSettings base in user application data: splitter
 * distances and control sizes, keyed by string name.
 */
using Welsario.Framework;
using System.Drawing;

namespace Welsario.Windows.Controls.StoreSplit
{
    [SerializableSettings(SerializableSettingsLocation.UserApplicationData)]
    public class Settings : SerializableSettings<Settings>
    {
        public SerializableDictionary<string, int> SplitterDistances = new SerializableDictionary<string, int>();
        public SerializableDictionary<string, Size> UserControlSizes = new SerializableDictionary<string, Size>();
    }
}
