/*
 * Group controller that hands each registered LayoutWnd to one ViewModelArranger using a
 * SimpleWindow2DArrange layout, and removes the window from it on unregistration. It supplies no
 * menus or user control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.SimpleArrange
{
    public class SimpleArrangeController : GroupController<LayoutWnd>
    {
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// One arranger for each controller instance, shared by all of its registered windows; each
        /// register or unregister call passes it a one-element array.
        /// </summary>
        private readonly ViewModelArranger viewModelArranger = new ViewModelArranger(new SimpleWindow2DArrange());

        protected override void RegisterWindow(LayoutWnd window)
        {
            viewModelArranger.AddWindows(new[] { window });
        }

        protected override void UnRegisterWindow(LayoutWnd window)
        {
            viewModelArranger.RemoveWindows(new[] { window });
        }

        public override UserControl UserControl
        {
            get
            {
                return null;
            }
        }
    }
}
