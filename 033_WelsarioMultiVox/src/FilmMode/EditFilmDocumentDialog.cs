using System;
using System.Windows.Forms;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.FilmMode
{
    /// <summary>
    /// Edits the parameters of a saved film (comment, shared flag). OK writes them back into the
    /// film document; Cancel leaves it unchanged.
    /// </summary>
    public class EditFilmDocumentDialog : Form
    {
        private readonly FilmDocument filmDocument;
        private readonly TextBox textBox_Comment = new TextBox();
        private readonly CheckBox checkBox_Shared = new CheckBox();

        public FilmDocument FilmDocument
        {
            get { return filmDocument; }
        }

        public EditFilmDocumentDialog(FilmDocument filmDocument)
        {
            // The dialog keeps this same instance and writes into it on OK. A null document throws
            // in the constructor when Comment is read.
            this.filmDocument = filmDocument;

            Text = "MultiVox";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 150);

            textBox_Comment.Multiline = true;
            textBox_Comment.SetBounds(8, 8, 304, 70);
            textBox_Comment.Text = filmDocument.Comment;
            checkBox_Shared.SetBounds(8, 84, 304, 24);
            checkBox_Shared.Text = "Shared";
            checkBox_Shared.Checked = filmDocument.IsShared;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(156, 116, 75, 26);
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(237, 116, 75, 26);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { textBox_Comment, checkBox_Shared, ok, cancel });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // DialogResult is OK only when the OK button closed the form. Cancel, Esc and the
            // title-bar close all leave the document unchanged.
            if (DialogResult == DialogResult.OK)
            {
                filmDocument.Comment = textBox_Comment.Text;
                filmDocument.IsShared = checkBox_Shared.Checked;
            }
            // The document is updated before base raises FormClosing, so FormClosing handlers
            // already see the new values.
            base.OnFormClosing(e);
        }
    }
}
