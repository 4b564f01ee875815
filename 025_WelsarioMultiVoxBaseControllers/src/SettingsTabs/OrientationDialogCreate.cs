/*
 * Dialog that collects two orientation letter strings, one for each axis. OK is enabled only when
 * both strings are valid and differ from each other. After OK sets DialogResult, the caller reads
 * the values back through XLetter and YLetter.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Welsario.MultiVox;
using Welsario.MultiVox.BaseControllers;
using Welsario.Imaging.Overlay;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.SettingsTabs
{
	public partial class OrientationDialogCreate : Form
	{
        /// <summary>
        /// These are the allowed characters. They are compared case-sensitively, so 'l' is
        /// rejected.
        /// </summary>
        private static char[] VALID_CHARS = { 'L', 'R', 'F', 'H', 'A', 'P' };

		#region Constructors

		public OrientationDialogCreate()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

        public string XLetter
        {
            get { return maskedTextBox_X.Text; }
            // Setting Text also raises TextChanged, so UpdateState can run twice; it only sets the
            // button state, so the repeat does no harm.
            set { maskedTextBox_X.Text = value; UpdateState(); }
        }

        public string YLetter
        {
            get { return maskedTextBox_Y.Text; }
            set { maskedTextBox_Y.Text = value; UpdateState(); }
        }


		#endregion

		#region EventHandling

		private void button_OK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion

        #region Private

        private void maskedTextBox_X_TextChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void maskedTextBox_Y_TextChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void UpdateState()
        {
            // A string may hold several letters, and every character must be in VALID_CHARS.
            var wrongCharsX = XLetter.ToCharArray().Where((w) => !VALID_CHARS.Contains(w));
            var wrongCharsY = YLetter.ToCharArray().Where((w) => !VALID_CHARS.Contains(w));

            if ((wrongCharsX.Count() == 0) && (wrongCharsY.Count() == 0))
            {
                // Examples: "L" and "A" enable OK, but "L" and "L" do not. Two empty strings count
                // as valid but equal, so OK stays off. "L" with an empty Y enables OK.
                if (XLetter != YLetter)
                {
                    button_OK.Enabled = true;
                }
                else
                {
                    button_OK.Enabled = false;
                }
            }
            else 
            {
                button_OK.Enabled = false;
            }
        }
		#endregion
	}
}
