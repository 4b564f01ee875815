using System.Windows.Forms;

namespace Welsario.MultiVox.Base.EVAExpert {
    public class EVALoadResult {
        public Form DisplayForm { get; set; }
    }


    /// <summary>
    /// Host implementation that parents module windows to the application's main form.
    /// </summary>
    public class MultiVoxHost : IHost {
        /// <summary>
        /// Gets the parent control.
        /// </summary>
        /// <value>The parent control.</value>
        public Control ParentControl {
            get { return MultiVoxInstance.MainForm; }
        }
    }
}
