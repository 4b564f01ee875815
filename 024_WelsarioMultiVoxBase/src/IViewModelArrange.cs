/*
 * Arranges views for the whole layout or for one window, returning IDisposable handles for what it
 * creates.
 */
using System;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base
{
    public interface IViewModelArrange : IDisposable
    {
        IDisposable[] Arrange();
        IDisposable[] CreateViewsForWindow(LayoutWnd window);
    }
}
