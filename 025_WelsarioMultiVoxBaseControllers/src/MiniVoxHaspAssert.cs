using Welsario.EntLib.Logging;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers
{
    public static class MiniVoxHaspAssert
    {
        /// <summary>
        /// Throws LicenseException without a HASP key; otherwise writes a verbose log line.
        /// </summary>
        [Deployment]
        [HaspDeployment]
        public static void AssertMiniVox()
        {
            new HaspDeploymentAttribute().Check();
            Log.WriteVerbose("MiniVox license asserion");
        }
    }
}
