/*
 * Named flag value for image records, with a single member equal to 1.
 */
namespace Welsario.MultiVox.Info
{
    public enum ImageDBFlags
    {
        PresentationImage = 1
    }
}
