/*
 * Pixel formats stored in each buffer; the members take the values 0 to 5 in declared order.
 */
namespace Welsario.Imaging.Native
{
    public enum NativePixelFormat
    {
        Y,
        sY2,
        Y2,
        YF,
        BGR,
        BGRA
    }
}
