/*
 * Internal enumeration of series read kinds, holding the single member File.
 */
namespace Welsario.Imaging
{
    internal enum ImageSeriesReadType
    {
        File,
    }
}
