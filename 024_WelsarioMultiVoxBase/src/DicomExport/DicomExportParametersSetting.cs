namespace Welsario.MultiVox.Base.DicomExport
{
  using Framework;

  /// <summary>
  /// Stored in the per-user roaming settings.
  /// </summary>
  [SerializableSettings(SerializableSettingsLocation.UserRoaming)]
  public class DicomExportParametersSetting : Framework.SerializableSettings<DicomExportParametersSetting>
  {
    /// <summary>
    /// Prfered transfer syntax when exporting with MultiVox
    /// </summary>
    public string PreferedTransferSyntax;

    /// <summary>
    /// Convert RLE etc to Uncomressed
    /// </summary>
    public bool ForceTransferSyntaxConversion;
  }
}
