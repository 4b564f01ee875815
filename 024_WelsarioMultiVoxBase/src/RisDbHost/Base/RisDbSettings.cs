namespace Welsario.MultiVox.Base.RisDbHost.Base
{
    /// <summary>
    /// Some settings that can be applied to RIS database on session start.
    /// </summary>
    public struct RisDbSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether this host will open locked large images (mostly with sorting tags).
        /// </summary>
        public bool LockLargeImages { get; set; }
    }
}
