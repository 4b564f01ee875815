/*
 * Gathers the DICOM destinations offered for sending: those from the RIS when it is connected,
 * followed by the locally stored ones. It then preselects whichever loaded destination has the
 * Guid saved as the last destination.
 */
using System.Linq;
using Welsario.Framework.States;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Base;
using Welsario.Framework;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.DICOMSend.Base
{
    public class DicomDestinationsCollection : CollectionWithCurrentItem<DICOMDestination>
    {
        public DicomDestinationsCollection()
        {
            if (RisConnector.RisConnected)
            {
                AddItems(RisInstance.Ris.DicomDestinations);
            }

            AddItems(SerializableSettings<LocalDICOMDestinations>.Instance.Destinations);
            // If no Guid matches LastDestination, including when the list is empty, FirstOrDefault
            // leaves Item at its type's default value.
            Item = Items.FirstOrDefault(w => w.Guid == SerializableSettings<LocalDICOMDestinations>.Instance.LastDestination);
        }
    }
}
