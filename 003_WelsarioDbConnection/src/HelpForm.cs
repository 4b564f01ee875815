/*
 * Displays a piece of help text in a resizable tool window. A read-only, vertically scrolling
 * multiline TextBox fills the client area, and ContentText passes text straight through to that
 * box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.DbConnection
{
  /// <summary>
  /// Shows a help text for a connection setting.
  /// </summary>
  public class HelpForm : Form
  {
    private readonly TextBox textBox_Content = new TextBox();

    public HelpForm()
    {
      textBox_Content.Multiline = true;
      textBox_Content.ReadOnly = true;
      textBox_Content.ScrollBars = ScrollBars.Vertical;
      textBox_Content.Dock = DockStyle.Fill;
      Controls.Add(textBox_Content);
      Text = "Help";
      ClientSize = new Size(400, 220);
      // Dock Fill is set above, so resizing this sizable tool window resizes the text box with it.
      FormBorderStyle = FormBorderStyle.SizableToolWindow;
      StartPosition = FormStartPosition.CenterParent;
    }

    public string ContentText
    {
      get { return textBox_Content.Text; }
      set { textBox_Content.Text = value; }
    }
  }
}
