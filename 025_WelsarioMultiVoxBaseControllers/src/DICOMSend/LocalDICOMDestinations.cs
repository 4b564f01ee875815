/*
 * Holds the user's locally stored DICOM destinations and the identifier of the one last used,
 * saved through the framework's user-local settings mechanism.
 */
using System;
using System.Xml.Serialization;
using Welsario.Framework;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.BaseControllers.DICOMSend
{
    [SerializableSettings(SerializableSettingsLocation.UserLocal)]
    public class LocalDICOMDestinations : SerializableSettings<LocalDICOMDestinations>
    {
        public event EventHandler DestinationsChanged;

        private DICOMDestination[] destinations = new DICOMDestination[0];

        public DICOMDestination[] Destinations
        {
            get { return destinations; }
            // Only replacing the whole array raises DestinationsChanged; editing its elements in
            // place does not.
            set
            {
                destinations = value;

                if (DestinationsChanged != null)
                    DestinationsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Nothing here checks this identifier against Destinations.
        /// </summary>
        public Guid LastDestination;
    }
}
