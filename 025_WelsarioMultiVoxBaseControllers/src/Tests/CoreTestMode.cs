/*
 * Supplies a minimal ModeBase for tests, with a fixed mode name and whatever UserControl the
 * caller passes in.
 */
using System.Windows.Forms;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.Tests
{
    public class CoreTestMode : ModeBase
    {
        /// <summary>
        /// Stored as given; the UserControl property returns this same instance, null included.
        /// </summary>
        readonly UserControl userControl;
        public CoreTestMode(ModeInitParams initParams, UserControl userControl):
            base(initParams)
        {
            this.userControl = userControl;
        }

        public override string ModeName
        {
            get { return "TestMode"; }
        }

        public override UserControl UserControl
        {
            get { return userControl; }
        }
    }
}
