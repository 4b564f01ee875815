/*
 * Each IMessageBox request gets a WinForms message box whose owner window is looked up through the
 * kernel.
 */
using System;
using Welsario.WPF;
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Syntax;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class MessageBoxModule:NinjectModule
    {
        private class NinjectWin32Window:System.Windows.Forms.IWin32Window
        {
            private readonly Ninject.IKernel kernel;
            public NinjectWin32Window(Ninject.IKernel kernel)
            {
                this.kernel = kernel;
            }

            /// <summary>
            /// The handle is fetched each time it is read, so the message box is owned by whatever
            /// IWin32Window the kernel resolves at that moment, not when the box was created.
            /// </summary>
            public IntPtr Handle { get { return kernel.Get<System.Windows.Forms.IWin32Window>().Handle; } }
        }
        public override void Load()
        {
            Bind<IMessageBox>().ToMethod(w => new WinFormsMessageBox(new NinjectWin32Window(Kernel)));
        }
    }
}
