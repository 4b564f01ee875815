/*
 * A controller whose owning window can be read and set.
 */
using System.Windows.Forms;
using Welsario.Imaging.Windows;

namespace Welsario.Imaging.Base
{
    public interface IUIController : IController
    {
        IWin32Window Parent { get; set; }
    }
}
