/*
 * Loads one stored file for display, and later finalizes everything loaded so far.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
    public interface ILoader
    {
        void LoadInstance(string fileName);

        void RefreshLoaded();
    }
}
