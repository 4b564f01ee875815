using System;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.LocalDB
{
    /// <summary>
    /// Where the local storage keeps its DICOM files and how many days an added item is kept
    /// before Storage.CleanStorage removes it.
    /// </summary>
    [SerializableSettings(SerializableSettingsLocation.Machine)]
    public class LocalDBSettings : SerializableSettings<LocalDBSettings>
    {
        public string StoragePath;

        public int StoreDays = 30;
    }
}
