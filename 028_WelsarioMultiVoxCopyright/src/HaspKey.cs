namespace Welsario.MultiVox.Copyright
{
    using System;

    /// <summary>
    /// Stand-in for the HASP dongle driver: this build has no driver, so no key is ever found and
    /// everything a key unlocks stays locked.
    /// </summary>
    internal static class HaspKey
    {
        /// <summary>
        /// Looks for an attached key; the stand-in never finds one.
        /// </summary>
        public static bool Find()
        {
            return false;
        }

        /// <summary>
        /// Expiration date stored on the key; without a key there is none, so the licence counts
        /// as expired.
        /// </summary>
        public static DateTime ExpirationDate
        {
            get
            {
                return Find() ? DateTime.MaxValue : DateTime.MinValue;
            }
        }
    }
}
