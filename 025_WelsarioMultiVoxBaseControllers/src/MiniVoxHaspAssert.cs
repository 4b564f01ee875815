using Welsario.EntLib.Logging;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers
{
    public static class MiniVoxHaspAssert
    {
        /// <summary>
        /// The attributes carry the behaviour here. The body only writes a verbose log line.
        /// </summary>
        [Deployment]
        [HaspDeployment]
        public static void AssertMiniVox()
        {
            Log.WriteVerbose("MiniVox license asserion");
        }
    }
}
