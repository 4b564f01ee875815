/*
 * Adds a Flow Film entry under the Vision menu category; clicking it asks the Mode2D controller
 * list for its FlowFilmController and shows the film maker. The items are built once, in the
 * constructor, into a collection this class owns, and each read of MenuItems wraps that same
 * collection in a new dictionary. Window registration does nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using static Welsario.MultiVox.Base.ModeSwitcher;
using Welsario.MultiVox.Mode2D.Properties;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers;

namespace Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Starter
{
    public class FlowFilmStarterController : GroupController<ImageWnd>
    {
        /// <summary>
        /// The collection is bound to a new ToolStrip made only for it and starts empty;
        /// InitToolsCollection fills it.
        /// </summary>
        private readonly ToolStripItemCollection toolsCollection = new ToolStripItemCollection(new ToolStrip(), new System.Windows.Forms.ToolStripItem[]
            {
            });

        public FlowFilmStarterController()
        {
            InitToolsCollection();
        }

        private void InitToolsCollection()
        {
            var filmItem = new ToolStripMenuItem(Resources.String_FlowFilm);
            filmItem.Click += fm_Click;
            this.toolsCollection.Add(new ToolStripSeparator());
            this.toolsCollection.Add(filmItem);
        }

        private void fm_Click(object sender, System.EventArgs e)
        {
            // The controller is looked up on every click, so the instance registered with Mode2D
            // at that moment is used, and ShowFilmMaker raises an open form instead of making a
            // second one.
            Switcher.Get<Mode2D>().ControllerList.Get<FlowFilmController>().ShowFilmMaker();
        }


        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                var menuItemsDict = new Dictionary<MenuCategory, ToolStripItemCollection>();
                menuItemsDict.Add(MenuCategory.Vision, toolsCollection);
                return menuItemsDict; 
            }
        }

        protected override void RegisterWindow(ImageWnd window)
        {
        }

        protected override void UnRegisterWindow(ImageWnd window)
        {
        }

        #region IController implementation

        public override System.Windows.Forms.UserControl UserControl
        {
            get { return null; }
        }

        #endregion
    }
}
