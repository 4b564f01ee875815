/*
 * Creates a WinForms helper for a given layout window.
 */
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base.Helper.WinFormsHelper
{
    class HelperFactory : Base.IHelperFactory
    {
        public Base.IHelper CreateHelper(LayoutWnd window)
        {
            return new WFHelper(window);
        }
    }
}
