/*
 * Supplies the view objects for a 2D layout window. Arrange returns no shared views. For each
 * window, CreateViewsForWindow returns only the overlay element from OverlayController's manager,
 * as a disposable. Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers
{
    public class SimpleWindow2DArrange : IViewModelArrange
    {
        public SimpleWindow2DArrange()
        {
        }

        public IDisposable[] Arrange()
        {
            return new IDisposable[0];
        }

        public IDisposable[] CreateViewsForWindow(LayoutWnd window)
        {
            var resList = new List<IDisposable>();
            resList.Add(OverlayController.OverlayManager.GetWindowElement(window));
            return resList.ToArray();
        }

        public void Dispose()
        {
            
        }
    }
}
