/*
 * Key handler signature; the message and handled flag are passed by reference.
 */
using System.Windows.Forms;
namespace Welsario.MultiVox.Base
{
    public delegate void CommandKeyProcess(ref Message message, Keys keyData, ref bool handled);
}
