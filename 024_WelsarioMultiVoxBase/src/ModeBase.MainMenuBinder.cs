/*
 * Ties each command placement of a mode to one of its menus and shows each top-level menu only
 * while it holds items. The constructor hands the placement map to Init, and CheckVisibility then
 * reads the same menu collections to set each menu item's state.
 */
namespace Welsario.MultiVox.Base
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Welsario.MultiVox.Base.Views;

    public abstract partial class ModeBase
    {
        /// <summary>
        /// Menu binder of the mode's main menu: File, Edit, Tools and View placements go to the
        /// mode's menus (DisplayAndView to View), and a menu left empty is hidden, as after Init.
        /// </summary>
        public class MainMenuBinder : MenuBinder
        {
            private readonly ModeBase mode;

            public MainMenuBinder(ModeBase mode)
            {
                this.mode = mode;
                // View and DisplayAndView both map to viewMenuCollection, so commands from either
                // placement appear in the one View menu.
                Init(new Dictionary<CommandPlacement, StripItemPlacement[]>
                {
                    { CommandPlacement.File, new[] { new StripItemPlacement(mode.fileMenuCollection) } },
                    { CommandPlacement.Edit, new[] { new StripItemPlacement(mode.editMenuCollection) } },
                    { CommandPlacement.Tools, new[] { new StripItemPlacement(mode.toolsMenuCollection) } },
                    { CommandPlacement.View, new[] { new StripItemPlacement(mode.viewMenuCollection) } },
                    { CommandPlacement.DisplayAndView, new[] { new StripItemPlacement(mode.viewMenuCollection) } },
                });
            }

            public void PerformCheckVisibility()
            {
                // Gives outside callers access to CheckVisibility, which is protected.
                CheckVisibility();
            }

            protected override void CheckVisibility()
            {
                SetVisible(mode.fileItem, mode.fileMenuCollection);
                SetVisible(mode.viewItem, mode.viewMenuCollection);
                SetVisible(mode.editItem, mode.editMenuCollection);
                SetVisible(mode.toolsItem, mode.toolsMenuCollection);
                // The intens menu item is only enabled or disabled, never hidden, and is skipped
                // when the mode has none.
                if (mode.intensItem != null)
                    mode.intensItem.Enabled = mode.intensMenuCollection.Count > 0;
            }

            private static void SetVisible(ToolStripMenuItem item, ToolStripItemCollection items)
            {
                if (item != null)
                    item.Visible = item.Enabled = items.Count > 0;
            }
        }
    }
}
