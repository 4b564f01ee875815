/*
 * Declares one parameterless method, ShowQR, that implementers use to display their view.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR
{
    public interface IDisplayQR
    {
        void ShowQR();
    }
}
