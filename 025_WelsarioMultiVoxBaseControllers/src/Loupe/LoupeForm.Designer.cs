using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.Loupe
{
    partial class LoupeForm
    {
        /// <summary>
        /// A borderless, top-most window of the configured loupe size, filled by one image window
        /// that hides the cursor; the wheel changes the zoom and a click closes the loupe.
        /// </summary>
        public LoupeForm(LoupeController controller)
        {
            this.controller = controller;
            imageWnd = new ImageWnd();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            imageWnd.Dock = DockStyle.Fill;
            imageWnd.Cursor = emptyCursor;
            imageWnd.MouseWheel += imageWnd_MouseWheel;
            imageWnd.MouseClick += imageWnd_MouseClick;
            Controls.Add(imageWnd);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = SerializableSettings<ControllersSettings>.Instance.LoupeWindowSize;
            Text = Properties.Resources.String_Loupe;
            ResumeLayout(false);
        }
    }
}
