/*
 * Declares a factory method that returns a WinForms UserControl. The method carries the
 * MethodEnvironment attribute from the Nailhang namespace.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Nailhang;

namespace Welsario.MultiVox.Base.CallTreeDisplay.Base
{
    [Description("Фабрика для UserControl WinForms")]
    public interface IWinFormsViewFactory
    {
        [MethodEnvironment]
        UserControl CreateView();
    }
}
