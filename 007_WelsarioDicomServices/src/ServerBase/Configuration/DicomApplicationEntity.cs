namespace Welsario.Dicom.Services.ServerBase.Configuration
{
    /// <summary>
    /// An application entity served by a DICOM server engine.
    /// </summary>
    public class DicomApplicationEntity
    {
    }
}
