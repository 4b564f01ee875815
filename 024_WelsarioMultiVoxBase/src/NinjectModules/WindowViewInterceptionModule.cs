/*
 * Shows a WPF user control in its own window, owned by a WinForms parent. InterceptView takes the
 * first injected IWin32Window's handle, or IntPtr.Zero when there is none, and creates and shows a
 * Window hosting the control. Disposing the returned object closes that window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class WindowViewInterceptionModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IViewInterception>().To<WViewInterceptor>();
        }

        private class WViewInterceptor : IViewInterception
        {
            private readonly System.Windows.Forms.IWin32Window[] parents;

            /// <summary>
            /// Ninject fills the array with every IWin32Window binding in the kernel; only the
            /// first entry is used.
            /// </summary>
            public WViewInterceptor(System.Windows.Forms.IWin32Window[] parents)
            {
                this.parents = parents;
            }

            public IDisposable InterceptView(UserControl userControl)
            {
                var t = IntPtr.Zero;
                if (parents.Any())
                {
                    t = parents.First().Handle;
                }
                return new WDisposable(userControl, t);
            }

            private class WDisposable : IDisposable
            {
                private Window window;

                public WDisposable(UserControl uc, IntPtr parent)
                {
                    window = new Window();
                    // Owner is set before Show, so the window opens as owned by the WinForms
                    // parent; a zero handle leaves it without an owner.
                    new WindowInteropHelper(window).Owner = parent;
                    window.Content = uc;
                    window.Show();
                }

                public void Dispose()
                {
                    // Closing the window ends the view. Each WDisposable is meant to be disposed
                    // once.
                    window.Close();
                }
            }
        }
    }
}
