using System;
using System.Threading;
using System.Windows.Forms;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.Modes
{
    /// <summary>
    /// Starts the modes of part 033 as the viewer starts its own, in a main form whose mode
    /// switcher loads the modes installed beside the program.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MultiVoxInstance.MainContext = SynchronizationContext.Current;

            var form = new MainForm();
            MultiVoxInstance.MainForm = form;
            Application.Run(form);
        }
    }
}
