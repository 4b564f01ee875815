/*
 * Registers this module as a 2D mode extension and binds one shared current-window state. For each
 * arranged window it resolves a WindowItem from the kernel, and that item writes its LayoutWnd
 * into the shared state whenever the window is or becomes active. Disposing the returned item
 * unsubscribes it.
 */
namespace Welsario.MultiVox.Mode2D.CurrentActiveWindow
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Welsario.Framework.States;
    using Welsario.Imaging.Windows;
    using Welsario.MultiVox.Mode2D.Mode2DExtensions.Base;
    using Nailhang;
    using Ninject;
    using Ninject.Modules;

    [Module]
    [ModuleDescription("Модуль устанавливает расширение IMode2DExtension, создает привязку на ICurrentItemState<LayoutWnd> для активного окна")]
    public class Module : NinjectModule, IMode2DExtension
    {
        public override void Load()
        {
            // ToConstant hands out this same loaded instance, so the extension methods can use its
            // Kernel.
            Kernel.Bind<IMode2DExtension>().ToConstant(this);

            // Singleton scope gives every WindowItem one shared state, so it holds the window that
            // most recently became active.
            Kernel.Bind<ICurrentItemState<LayoutWnd>>().To<CurrentItemState<LayoutWnd>>().InSingletonScope();
        }

        public IEnumerable<IDisposable> Init()
        {
            return Enumerable.Empty<IDisposable>();
        }

        public IEnumerable<IDisposable> ArrangeWindow(LayoutWnd window)
        {
            // Because of yield, the WindowItem is created only when the caller enumerates the
            // result.
            yield return Kernel.Get<WindowItem>();
        }
    }

    class WindowItem : IDisposable
    {
        private readonly LayoutWnd window;
        private readonly ICurrentItemState<LayoutWnd> currentWindowState;

        public WindowItem(LayoutWnd window, ICurrentItemState<LayoutWnd> currentWindowState)
        {
            this.window = window;
            this.currentWindowState = currentWindowState;

            // Checked at construction so an already active window is recorded without waiting for
            // an event.
            if (window.Active)
            {
                currentWindowState.Value = window;
            }

            window.ActiveChanged += window_ActiveChanged;
        }

        void window_ActiveChanged(object sender, EventArgs e)
        {
            // Deactivation never clears the state; the value stays until another window becomes
            // active.
            if (window.Active)
            {
                currentWindowState.Value = window;
            }
        }

        public void Dispose()
        {
            window.ActiveChanged -= window_ActiveChanged;
        }
    }
}
