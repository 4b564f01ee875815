/*
 * Contract for handling a command key, passing the message and the handled flag by reference.
 */
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.KeyboardProcess
{
    public interface IProcessCommandKey
    {
        void PerformCommandKeyProcess(ref Message message, Keys keyData, ref bool handled);
        event CommandKeyProcess CommandKeyEvent;
    }
}
