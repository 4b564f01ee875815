/*
 * Shows a modal settings dialog holding only the QR settings page and returns true only when the
 * user closes it with OK.
 */
using System.Windows.Forms;
using Welsario.Windows.Forms;
using Welsario.Framework;

namespace Welsario.MultiVox.Mode2D.DicomQR
{
    public static class DicomEndpointsManager
    {
        public static bool Display(IWin32Window parent)
        {
            using (var dialog = new ParamsDialog(new[] { typeof(QRSettingsPage) }))
                return dialog.ShowDialog(parent) == DialogResult.OK;
        }
    }
}
