/*
 * Roaming user settings that hold the last filter name and each filter's serialized parameters,
 * keyed by type name. They also hold arrays of presets under string keys; each preset carries a
 * name, its own serialized data and a default flag.
 */
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.FilterBox
{    
    [SerializableSettings(SerializableSettingsLocation.Roaming)]
    public class FilterSettings : SerializableSettings<FilterSettings>
    {
        [System.Serializable]
        public class Preset
        {
            public string Name { get; set; }
            public byte[] PresetData;
            public bool IsDefaultPreset;
        }
        
        public string LastFilter;
        public SerializableDictionary<string, byte[]> FilterParameters = new SerializableDictionary<string, byte[]>();
        public SerializableDictionary<string, Preset[]> Presets = new SerializableDictionary<string, Preset[]>();
    }
}
