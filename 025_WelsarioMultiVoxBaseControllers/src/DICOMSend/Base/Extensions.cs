/*
 * Turns a saved DICOM destination and the caller's AE title into a StoreClient configuration. The
 * destination's AE title becomes the called title, and its endpoint is copied across.
 */
using static Welsario.Dicom.Services.StoreClient;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.BaseControllers.DICOMSend.Base
{
    public static class Extensions
    {
        public static Config ToStoreConfig(this DICOMDestination destination, string callingAETitle)
        {
            return new Config
            {
                CalledAETitle = destination.AETitle,
                CallingAETitle = callingAETitle,
                EndPoint = destination.EndPoint,
                MaxPDataLen = 0,
            };
        }
    }
}
