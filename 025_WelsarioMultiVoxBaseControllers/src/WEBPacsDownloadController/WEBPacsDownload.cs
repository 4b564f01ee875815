/*
 * Adds one File-menu entry that opens a download form, without tracking any image windows or
 * supplying a panel. The constructor builds the menu item once and wires its click handler.
 * MenuItems returns that same item under the File category, and each click shows a modeless form
 * owned by the main window.
 */
using System.Collections.Generic;
using Welsario.Imaging.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Base;
using Welsario.Imaging.Windows;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.WEBPacsDownloadController
{
    public class WEBPacsDownload : GroupController<IImageSeriesContainer>
    {
        private ToolStripMenuItem downloadItem;
        public WEBPacsDownload()
        {
            downloadItem=new ToolStripMenuItem(Resources.String_WEBPacsPack);
            downloadItem.Click += new System.EventHandler(downloadItem_Click);
        }

        private void downloadItem_Click(object sender, System.EventArgs e)
        {
            // A new form is created on every click, so repeated clicks open separate windows.
            DownloadForm downloadform=new DownloadForm();

            downloadform.Show(MultiVoxInstance.MainForm);
        }


        public override System.Collections.Generic.Dictionary<Welsario.Imaging.Base.MenuCategory, System.Windows.Forms.ToolStripItemCollection> MenuItems
        {
            get
            {
                Dictionary<MenuCategory, ToolStripItemCollection> menu = new Dictionary<MenuCategory, ToolStripItemCollection>();
               
                // A ToolStripItemCollection needs an owning ToolStrip, so a throwaway one is
                // supplied; the dictionary and collection are rebuilt on every read.
                menu[MenuCategory.File]= new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);                
                menu[MenuCategory.File].Add(downloadItem);
                return menu;
            }
        }

        /// <summary>
        /// Nothing is kept per window, because the click handler never uses any registered series
        /// container.
        /// </summary>
        protected override void RegisterWindow(IImageSeriesContainer window)
        {
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
        }

        public override System.Windows.Forms.UserControl UserControl
        {
            // Null here means the controller contributes only its menu entry, not a panel.
            get { return null; }
        }
    }
}
