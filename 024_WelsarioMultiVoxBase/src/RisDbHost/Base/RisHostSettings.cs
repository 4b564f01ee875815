namespace Welsario.MultiVox.Base.RisDbHost.Base
{
    /// <summary>
    /// Some settings RisHostDb can be applied on startup.
    /// </summary>
    public struct RisHostSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether host should read image metadata (necessary for authentication).
        /// </summary>
        public bool ReadImageMetadata { get; set; }
    }
}
