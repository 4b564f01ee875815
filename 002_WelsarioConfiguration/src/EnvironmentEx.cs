using System;

namespace Welsario.Framework
{
    /// <summary>
    /// Environment values used to build per-host settings paths.
    /// </summary>
    internal static class EnvironmentEx
    {
        /// <summary>
        /// Name of the machine the settings belong to.
        /// </summary>
        public static string HostMachineName
        {
            get { return Environment.MachineName; }
        }
    }
}
