using System.ComponentModel;
using Welsario.Framework;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.Modes
{
    /// <summary>
    /// The licence flags of the optional modes, read from the HASP key: each flag holds only while
    /// the key is attached. This build's key stand-in finds no key, so none holds and XA-mode
    /// refuses to start.
    /// </summary>
    class HaspLicense : ILicense
    {
        static bool KeyFound
        {
            get
            {
                try
                {
                    new HaspDeploymentAttribute().Check();
                    return true;
                }
                catch (LicenseException)
                {
                    return false;
                }
            }
        }

        public bool IsMode3D { get { return KeyFound; } }

        public bool IsModeXA { get { return KeyFound; } }

        public bool IsModeCardioVVC { get { return KeyFound; } }
    }
}
