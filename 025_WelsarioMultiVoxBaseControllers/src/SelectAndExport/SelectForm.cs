/*
 * Hosts an ImageWnd with dropping allowed and returns the frame on display when OK is pressed. OK
 * stays disabled until the window has a frame and is rechecked on each FrameChanged.
 */
using System;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.SelectAndExport
{
  internal partial class SelectForm : Form
  {
    private ImageWnd imageWnd;

    /// <summary>
    /// Set as soon as closing starts for any reason, including OK, and never reset, so callers can
    /// poll IsClosed.
    /// </summary>
    private bool isClosed;

    public bool IsClosed
    {
      get { return this.isClosed; }
    }

    private Image selectedImage;

    public Image SelectedImage
    {
      get { return this.selectedImage; }
    }

    internal SelectForm()
    {
      this.InitializeComponent();

      this.imageWnd = new ImageWnd()
      {
        Dock = DockStyle.Fill,
        UsePrefiltering = true,
        AllowDrop = true
      };

      this.panel_ImagePanel.Controls.Add(this.imageWnd);
      this.UpdateOkStateButton();

      this.FormClosing += this.SelectForm_FormClosing;

      this.imageWnd.FrameChanged += this.imageWnd_FrameChanged;
    }

    void SelectForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.isClosed = true;
    }


    private void imageWnd_FrameChanged(object sender, EventArgs e)
    {
      this.UpdateOkStateButton();
    }

    private void UpdateOkStateButton()
    {
      this.button_OK.Enabled = this.imageWnd.Frame != null;
    }

    private void button_OK_Click(object sender, EventArgs e)
    {
      // The frame is captured before closing. SelectedImage stays null if the form is closed any
      // other way.
      this.selectedImage = this.imageWnd.Frame;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }
  }
}
