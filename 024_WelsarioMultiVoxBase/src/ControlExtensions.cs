using System.Collections.Generic;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base
{
    public static class ControlExtensions
    {
        /// <summary>
        /// The forms that hold the control, the nearest first: the window the control shows in,
        /// then the windows that window is placed in.
        /// </summary>
        public static IEnumerable<Form> Parents(this Control control)
        {
            for (var c = control.Parent; c != null; c = c.Parent)
            {
                var form = c as Form;
                if (form != null)
                    yield return form;
            }
        }
    }
}
