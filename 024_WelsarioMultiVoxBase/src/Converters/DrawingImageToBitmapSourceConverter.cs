/*
 * Converts a System.Drawing.Bitmap into a WPF BitmapSource for bindings by going through a GDI
 * bitmap handle. Other values, failed conversions and every ConvertBack call yield null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.Base.Converters
{
    public class DrawingImageToBitmapSourceConverter : IValueConverter
    {
        [DllImport("gdi32", EntryPoint = "DeleteObject")]
        static extern int DeleteObject(IntPtr o);

        public static BitmapSource ConvertBitmap(System.Drawing.Bitmap drawingBitmap)
        {
            // GetHbitmap creates a GDI object owned by the caller, and
            // CreateBitmapSourceFromHBitmap copies from it without releasing it. The finally block
            // therefore deletes the handle on both success and failure.
            IntPtr hBitmap = drawingBitmap.GetHbitmap();

            try
            {
                return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            catch
            {
                // A failed conversion becomes null rather than an exception, so the bound image
                // must tolerate null.
                return null;
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var bitmap = value as System.Drawing.Bitmap;

            if(bitmap == null)
            {
                return null;
            }

            return ConvertBitmap(bitmap);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
