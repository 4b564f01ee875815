/*
 * Keeps one checkable View-menu item in step with the saved high-quality interpolation setting,
 * and applies that setting to every registered image window. The item's starting check state is
 * read from the saved settings. Toggling the item saves the new value and redraws each window with
 * prefiltering set to match. Windows registered later take the stored value when they are
 * registered.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers
{
    public class PreFilterInterpolationController : GroupController<ImageWnd>
    {
        readonly ToolStripItemCollection view;

        public PreFilterInterpolationController()
        {
            // The collection is bound to a throwaway ToolStrip so it can exist before a real menu
            // hosts it. MenuItems returns this same instance on every call.
            view = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[] { });

            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(Resources.String_UseHQInterpolation);
            toolStripMenuItem.CheckOnClick = true;
            toolStripMenuItem.Checked = SerializableSettings<ControllersSettings>.Instance.UseHQInterpolation;
            toolStripMenuItem.CheckedChanged += menuItem_CheckedChanged;

            view.Add(toolStripMenuItem);
        }

        void menuItem_CheckedChanged(object sender, System.EventArgs e)
        {
            var me = (ToolStripMenuItem) sender;

            SerializableSettings<ControllersSettings>.Instance.UseHQInterpolation = me.Checked;
            SerializableSettings<ControllersSettings>.Instance.Save();

            foreach (ImageWnd imageWnd in WindowList)
            {
                // Reads the value back from the settings rather than from me.Checked, so windows
                // follow what was saved.
                imageWnd.UsePrefiltering = SerializableSettings<ControllersSettings>.Instance.UseHQInterpolation;
                imageWnd.UpdateImage(true);
            }
        }

        protected override void RegisterWindow(ImageWnd window)
        {
            window.UsePrefiltering = SerializableSettings<ControllersSettings>.Instance.UseHQInterpolation;
        }

        protected override void UnRegisterWindow(ImageWnd window)
        {
        }

        public override UserControl UserControl
        {
            get
            {
                return null;
            }
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return new Dictionary<MenuCategory, ToolStripItemCollection> { { MenuCategory.View, view } };
            }
        }
    }
}
