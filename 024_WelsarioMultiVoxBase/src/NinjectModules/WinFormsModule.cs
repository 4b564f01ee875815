/*
 * Binds IWin32Window to a parent window that is chosen on every request. The main form is returned
 * when it exists; otherwise a DynamicParent is returned. DynamicParent looks up a handle each time
 * Handle is read, in this order: the active main window, the main form, the first open WinForms
 * form, and finally IntPtr.Zero. A DynamicParent obtained before any window exists can therefore
 * later report a real window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.MultiVox.Base.Logs;
using Ninject.Modules;
using Timer = System.Timers.Timer;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class WinFormsModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IWin32Window>().ToMethod(
                w =>
                    {
                        return GetParentForm();
                    });
        }

        private IWin32Window GetParentForm()
        {
            if (MultiVoxInstance.MainForm!=null)
            {
                return MultiVoxInstance.MainForm;
            }
            // Handle is looked up later, when it is read, so a window created after this resolve
            // is still found.
            return new DynamicParent();
        }

        private class DynamicParent:IWin32Window
        {
            public DynamicParent()
            {
            }
            public IntPtr Handle { get
            {
                if (MultiVoxInstance.ActiveMainWindow!=null)
                {
                    return MultiVoxInstance.ActiveMainWindow.Handle;
                }
                if (MultiVoxInstance.MainForm!=null)
                {
                    return MultiVoxInstance.MainForm.Handle;
                }
                // Reached only when neither MultiVox window is set; it takes the first form in
                // Application.OpenForms, if there is one.
                var window = Application.OpenForms.OfType<IWin32Window>().FirstOrDefault();
                if (window != null)
                {
                    return window.Handle;
                }
                // A zero handle means there is no owner window at all.
                return IntPtr.Zero;

            } }
        }
    }
}
