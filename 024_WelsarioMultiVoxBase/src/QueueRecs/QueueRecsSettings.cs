namespace Welsario.MultiVox.Base.QueueRecs
{
    using Framework;

    /// <summary>
    /// Stored per user, so each user gets back their own last equipment type, department and room
    /// selections in the examination dialog.
    /// </summary>
    [SerializableSettings(SerializableSettingsLocation.User)]
    public class QueueRecsSettings : SerializableSettings<QueueRecsSettings>
    {
        /// <summary>
        /// Последний выбранный тип оборудования.
        /// </summary>
        public string LastModality;

        /// <summary>
        /// Последнее выбранное подразделение.
        /// </summary>
        public string LastDepartmentName;

        /// <summary>
        /// Последний вабранный кабинет.
        /// </summary>
        public string LastRoomNumber;
    }
}
