/*
 * User control holding a LUT combo box and a button whose click is handed to the
 * LutsStoreController passed to its constructor.
 */
using System;
using System.Windows.Forms;

using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers
{
    public partial class LutsStoreControl : UserControl
    {
        LutsStoreController controller;
        public LutsStoreController Controller { get { return controller; } }

        /// <summary>
        /// The controller is stored before InitializeComponent, so it is set before any click can
        /// reach it.
        /// </summary>
        public LutsStoreControl(LutsStoreController controller)
        {
            this.controller = controller;
            InitializeComponent();
        }

        private void button_OpenDialog_Click(object sender, EventArgs e)
        {
            controller.PerformLutShowDialog();
        }
    }
}
