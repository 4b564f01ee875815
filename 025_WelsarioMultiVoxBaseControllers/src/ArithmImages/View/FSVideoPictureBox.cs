using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.ArithmImages.View
{
    /// <summary>
    /// Image window of the arithmetic dialog: a plain GDI image window that shows one operand or
    /// the result series.
    /// </summary>
    public class FSVideoPictureBox : ImageWndGDI
    {
    }
}
