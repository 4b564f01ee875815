/*
 * Provides a named command that opens the overlay editor form, owned by the application window.
 * The DependencyInjection timer is suspended while the editor is open and resumed when the form
 * closes.
 */
using Welsario.Configuration.Data;
using Welsario.Framework;
using Welsario.Framework.ActionCommands;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using IronPython.Hosting;
using Ninject;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.OverlayController2.SimpleEdit
{
    public class SimpleEditController
    {
        readonly ICommandBase showCommand;
        public ICommandBase ShowCommand { get { return showCommand; } }

        public SimpleEditController()
        {
            showCommand = new ActionCommand(ShowEdit) { Name = "Overlays 2.0 Editor" };
        }

        void ShowEdit()
        {
            // Suspended before the form is created. The FormClosed handler below is the only place
            // that resumes it.
            DependencyInjection.SuspendTimer();
            var form = DependencyInjection.Get<OverlaysSimpleEditForm>();
            form.Show(DependencyInjection.Get<IWin32Window>());
            form.FormClosed += (a, b) =>
            {
                DependencyInjection.ResumeTimer();
                return;
            };
        }
    }
}
