/*
 * Maps a controller type to the array of UserControls composed for it.
 */
using System;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.Controllers
{
    public interface IUIComposition
    {
        UserControl[] ControlsForController(Type controllerType);
    }
}
