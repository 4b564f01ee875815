/*
 * Holds the calling AE title that SendWithView puts into each store configuration it builds.
 */
namespace Welsario.MultiVox.BaseControllers.DICOMSend.Base
{
    public class CallingAETitle
    {
        public string AETitle { get; set; }
    }
}
