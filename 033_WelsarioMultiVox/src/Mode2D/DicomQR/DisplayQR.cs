/*
 * Keeps at most one QR form open, owned by the main form. A request while it is open does nothing,
 * and closing the form clears the reference so the next request creates a new one.
 */
using System.Windows.Forms;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.Framework;
using Welsario.Dicom.Services;

namespace Welsario.MultiVox.Mode2D.DicomQR
{
    public class DisplayQR: IDisplayQR
    {
        QRForm form;

        public void ShowQR()
        {
            if (form == null)
            {
                form = new QRForm();
                form.Show(MultiVoxInstance.MainForm);
                form.FormClosed += form_FormClosed;
            }
        }

        void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The handler is detached before the reference is dropped, so the closed form no
            // longer points back to this object.
            form.FormClosed -= form_FormClosed;
            form = null;
        }
    }
}
