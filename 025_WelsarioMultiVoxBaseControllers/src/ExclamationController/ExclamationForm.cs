/*
 * Builds a fixed-size warning dialog in code, with the exclamation icon at the left, the message
 * beside it and one OK button. Enter and Escape both trigger that button through AcceptButton and
 * CancelButton.
 */
namespace Welsario.MultiVox.BaseControllers.ExclamationController
{
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// Modeless warning window: an exclamation icon, the message and an OK button that closes it.
  /// </summary>
  public class ExclamationForm : Form
  {
    public ExclamationForm( string message )
    {
      this.Text = Application.ProductName;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.StartPosition = FormStartPosition.CenterParent;
      this.MinimizeBox = false;
      this.MaximizeBox = false;
      this.ShowInTaskbar = false;
      this.ClientSize = new Size( 380, 110 );

      var icon = new PictureBox { Image = SystemIcons.Exclamation.ToBitmap(), Location = new Point( 12, 12 ), Size = new Size( 32, 32 ) };
      var label = new Label { Text = message, Location = new Point( 56, 12 ), Size = new Size( 312, 56 ) };
      var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point( 293, 76 ), Size = new Size( 75, 23 ) };
      // Close is called explicitly because a button's DialogResult closes only a modally shown
      // form. A form opened with Show would otherwise stay open.
      ok.Click += ( s, e ) => this.Close();

      this.Controls.AddRange( new Control[] { icon, label, ok } );
      this.AcceptButton = ok;
      this.CancelButton = ok;
    }
  }
}
