using System;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.DicomLocalService
{
    /// <summary>
    /// Address, port and AE title on which the local DICOM service accepts associations.
    /// </summary>
    [SerializableSettings(SerializableSettingsLocation.Machine)]
    public class DICOMLocalSettings : SerializableSettings<DICOMLocalSettings>
    {
        public string AddressBinding = "0.0.0.0";

        public int Port = 104;

        public string AETITLE = "MULTIVOX";
    }
}
