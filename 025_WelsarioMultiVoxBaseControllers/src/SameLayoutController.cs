using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// One controller shared by every mode and monitor: while AutoDisplaySettings.SameLayout is
    /// on, a layout chosen on one registered sheet is given to all the others. A sheet showing a
    /// single window for a moment (X1x1) passes nothing on.
    /// </summary>
    public class SameLayoutController : GroupController<ISheetView>
    {
        private static readonly SameLayoutController instance = new SameLayoutController();

        public static SameLayoutController Instance
        {
            get { return instance; }
        }

        private bool applying;

        protected override void RegisterWindow(ISheetView window)
        {
            window.SheetLayoutChanged += window_SheetLayoutChanged;
        }

        protected override void UnRegisterWindow(ISheetView window)
        {
            window.SheetLayoutChanged -= window_SheetLayoutChanged;
        }

        private void window_SheetLayoutChanged(object sender, EventArgs e)
        {
            var sheetView = (ISheetView)sender;
            // Setting the layout on the other sheets raises their own change events; those are
            // ignored while the first change is being passed on.
            if (applying || sheetView.X1x1 || !AutoDisplaySettings.Instance.SameLayout)
                return;

            applying = true;
            try
            {
                foreach (ISheetView sheet in WindowList)
                {
                    if (sheet != sheetView && !sheet.X1x1)
                        sheet.SheetLayout = sheetView.SheetLayout;
                }
            }
            finally
            {
                applying = false;
            }
        }

        public override UserControl UserControl
        {
            get { return null; }
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return null; }
        }
    }
}
