/*
 * Holds the shared, observable list of layout windows that HelperWindow fills and FinishHelper
 * reads when attaching helpers.
 */
using System.Collections.ObjectModel;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base.Helper.Base
{
    public class HelperWindows
    {
        private readonly ObservableCollection<LayoutWnd> windows = new ObservableCollection<LayoutWnd>();
        public ObservableCollection<LayoutWnd> Windows
        {
            get { return windows; }
        }
    }
}
