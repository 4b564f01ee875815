/*
 * Contributes one menu item, under the Series category, that opens the QR window through whatever
 * IDisplayQR is registered with DependencyInjection. It attaches nothing to individual windows and
 * supplies no user control, so its register and unregister hooks are empty.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using System.Windows.Forms;

namespace Welsario.MultiVox.Mode2D.DicomQR
{
    public class DicomQRController : GroupController<IImageSeriesContainer>
    {
        /// <summary>
        /// Filled once in the constructor and returned by every MenuItems read, so all callers get
        /// the same item; the new ToolStrip only serves as the collection's owner.
        /// </summary>
        ToolStripItemCollection menuCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);

        public DicomQRController()
        {
            InitMenuCollection();
        }

        void InitMenuCollection()
        {
            var item = new ToolStripMenuItem(Properties.Resources.String_DICOMQR);
            item.Click += tsmi_Click;
            menuCollection.Add(item);
        }

        void tsmi_Click(object sender, EventArgs e)
        {
            DependencyInjection.Get<IDisplayQR>().ShowQR();
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                // A new dictionary is built on each read, but it always wraps the same shared
                // collection.
                var res = new Dictionary<MenuCategory, ToolStripItemCollection>();
                res.Add(MenuCategory.Series, menuCollection);
                return res;
            }
        }

        protected override void RegisterWindow(IImageSeriesContainer window)
        {
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
        }

        public override UserControl UserControl
        {
            get { return null; }
        }
    }
}
