/*
 * Applies a dark color scheme to a window or control and everything beneath it, and keeps it
 * applied as child controls, tool strip items and context menus come and go. A constructor hands
 * the root to Init, which installs a dark tool strip renderer for the application and walks the
 * tree through RegisterControl. RegisterControl recolors each control, records it in a
 * parent-to-children map and hooks add, remove and menu-change events, so later arrivals go
 * through the same path. UnRegisterControl walks that map in reverse to unhook handlers when a
 * control is removed, a menu is swapped, the form closes or the root is disposed. Colors are not
 * restored on unregistering.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Controls;
using Welsario.Windows.Forms.Controls;

namespace Welsario.MultiVox.BaseControllers
{
    public class BackColorOperator
    {
        /// <summary>
        /// Maps each control to the context menu strip registered for it. The old strip can then
        /// still be found and unregistered after ContextMenuStripChanged has already replaced the
        /// property.
        /// </summary>
        private readonly Dictionary<Control, ContextMenuStrip> contextMenuStrips = 
            new Dictionary<Control, ContextMenuStrip>();

        private readonly Color darkBackColor = DarkThemeColorTable.darkest_1;

        /// <summary>
        /// Handed to ToolStripManager.Renderer in Init; tool strips switched to ManagerRenderMode
        /// draw with it.
        /// </summary>
        private readonly ToolStripProfessionalRenderer darkRenderer =
            new ToolStripProfessionalRenderer(new DarkThemeColorTable());

        /// <summary>
        /// Parent-to-registered-children map that drives recursive unregistration. The root is
        /// listed as a child of itself, as set up in Init.
        /// </summary>
        private readonly Dictionary<Control, List<Control>> m_Dict = new Dictionary<Control, List<Control>>();
        private readonly Color normalForeColor = DarkThemeColorTable.light_5;

        /// <summary>
        /// Controls that are walked and hooked but whose back and fore colors are left alone.
        /// </summary>
        private readonly List<Control> notChangeColor = new List<Control>();

        public BackColorOperator(Form form)
        {
            Init(form);
        }

        public BackColorOperator(Control control)
        {
            Init(control);
        }

        [Deployment("WELSARIO", true)]
        private void Init(Control control)
        {
            // This sets the renderer for the whole application, not only for this tree.
            ToolStripManager.Renderer = darkRenderer;

            m_Dict[control] = new List<Control>();
            // Registering the root under itself puts it in its own list. UnRegisterControl(root,
            // root) from the close or dispose handlers therefore removes the root's map entry and
            // then every descendant.
            RegisterControl(control, control);

            if (control is Form)
            {
                ((Form) control).FormClosed += form_FormClosed;
            }
            // A form may raise both FormClosed and Disposed. The second unregistration finds no
            // map entry and only repeats the event unhooking.
            control.Disposed += control_Disposed;
        }

        private void control_Disposed(object sender, System.EventArgs e)
        {
            UnRegisterControl(sender as Control, sender as Control);
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnRegisterControl(sender as Form, sender as Form);
        }

        [Deployment("WELSARIO", true)]
        private void RegisterControl(Control parent, Control control)
        {
            if (control == null) return;

            // Layout windows and thumbnails are still registered and their children walked; only
            // their own colors are kept.
            if (control is LayoutWnd)
            {
                notChangeColor.Add(control);
            }
            if (control is FrameThumbnailControl)
            {
                notChangeColor.Add(control);
            }

            // The parent's list is created on demand.
            if (!m_Dict.ContainsKey(parent))
                m_Dict[parent] = new List<Control>();
            m_Dict[parent].Add(control);

            var isBlocked = IsBlockedControl(control);

            // A locked control is recorded under its parent so it is unregistered later. It gets
            // no handlers, no colors and no walk of its children, which leaves the whole locked
            // subtree untouched.
            if (isBlocked)
                return;

            // Extra menus exposed by the container are registered as its children, so they are
            // themed and unregistered along with it.
            if (control is IContextMenuStripsContainer)
            {
                foreach (var ms in ((IContextMenuStripsContainer) control).ContextMenuStrips)
                {
                    RegisterControl(control, ms);
                }
            }

            if (control.ContextMenuStrip != null)
            {
                RegisterContextMenuStrip(control);
            }
            control.ContextMenuStripChanged += control_ContextMenuStripChanged;

            control.ControlAdded += control_ControlAdded;
            control.ControlRemoved += control_ControlRemoved;

            // Example: a panel with the default back color turns dark with light text. A control
            // with a black background keeps both of its colors. Tool strips and context menus get
            // their look from the renderer instead.
            if (!notChangeColor.Contains(control) && !isBlocked &&
                control.BackColor != Color.Black &&
                !(control is ToolStrip) && !(control is ContextMenuStrip))
            {
                control.BackColor = darkBackColor;
                control.ForeColor = normalForeColor;
            }
            // Grids are reset to black text on the system control color after the step above, so
            // they end up light whatever colors they had before.
            if (control is DataGridView)
            {
                control.ForeColor = Color.Black;

                control.BackColor = SystemColors.Control;
            }

            // A context menu's background comes from the renderer, so only its text color is set.
            if (control is ContextMenuStrip)
            {
                control.ForeColor = normalForeColor;
            }

            // ManagerRenderMode makes the strip draw with the dark renderer installed in Init.
            // Items added later pass through ts_ItemAdded.
            if (control is ToolStrip)
            {
                ((control as ToolStrip)).RenderMode = ToolStripRenderMode.ManagerRenderMode;
                (control as ToolStrip).ItemAdded += ts_ItemAdded;
                (control as ToolStrip).ItemRemoved += ts_ItemRemoved;

                foreach (ToolStripItem item in (control as ToolStrip).Items)
                {
                    RegisterToolStripItem(item);
                }
            }
            // The three panels are registered under the layout before its Controls collection is
            // walked.
            if (control is IMainSplitLayout)
            {
                var mSplitLayout = control as IMainSplitLayout;

                RegisterControl(control, mSplitLayout.ControllerPanel);
                RegisterControl(control, mSplitLayout.ModePanel);
                RegisterControl(control, mSplitLayout.SeriesInfoPanel);
            }
            foreach (Control ctr in control.Controls)
            {
                RegisterControl(control, ctr);
            }
        }

        /// <summary>
        /// Reads BackColorChangeLockAttribute from the exact runtime type only, since inherit is
        /// false, so a lock on a base class does not block subclasses. A single attribute with
        /// LockColorChanged true is enough.
        /// </summary>
        private static bool IsBlockedControl(Control control)
        {
            var customAttributes =
                (BackColorChangeLockAttribute[])
                    control.GetType().GetCustomAttributes(typeof (BackColorChangeLockAttribute), false);

            foreach (var customAttribute in customAttributes)
            {
                if (customAttribute.LockColorChanged)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Registers the strip as a child of its owner and remembers the pair.
        /// control_ContextMenuStripChanged needs the stored pair because the property already holds
        /// the new strip when the event fires.
        /// </summary>
        private void RegisterContextMenuStrip(Control control)
        {
            RegisterControl(control, control.ContextMenuStrip);
            contextMenuStrips[control] = control.ContextMenuStrip;
        }

        private void UnRegisterContextMenuStrip(Control control, ContextMenuStrip contextMenuStrip)
        {
            UnRegisterControl(control, contextMenuStrip);
            contextMenuStrips.Remove(control);
        }

        /// <summary>
        /// Swapping menus: the remembered old strip is unregistered first, then the current one, if
        /// any, is registered. Setting the menu to null just drops the old one.
        /// </summary>
        private void control_ContextMenuStripChanged(object sender, System.EventArgs e)
        {
            var control = ((Control) sender);

            if (contextMenuStrips.ContainsKey(control))
            {
                UnRegisterContextMenuStrip(control, contextMenuStrips[control]);
            }
            if (control.ContextMenuStrip != null)
            {
                RegisterContextMenuStrip(control);
            }
        }

        private void ts_ItemRemoved(object sender, ToolStripItemEventArgs e)
        {
            UnRegisterToolStripItem(e.Item);
        }

        private void RegisterToolStripItem(ToolStripItem item)
        {
            // Only items still on the default system color are darkened, so an item given an
            // explicit back color keeps it; text is always made light.
            if (item.BackColor == SystemColors.Control)
            {
                item.BackColor = darkBackColor;
            }
            item.ForeColor = normalForeColor;
           
          
            // Drop-down buttons and menu items hold nested item lists. Their drop-downs are hooked
            // to the same add and remove handlers and walked recursively, which covers submenus of
            // any depth.
            if (item is ToolStripDropDownButton)
            {
                var dropDwonButton = (ToolStripDropDownButton) item;
                dropDwonButton.DropDown.ItemAdded += ts_ItemAdded;
                dropDwonButton.DropDown.ItemRemoved += ts_ItemRemoved;

                foreach (ToolStripItem ssitem in dropDwonButton.DropDown.Items)
                {
                    RegisterToolStripItem(ssitem);
                }
            }
            if (item is ToolStripMenuItem)
            {
                var menuItem = (ToolStripMenuItem) item;
                menuItem.DropDown.ItemAdded += ts_ItemAdded;
                menuItem.DropDown.ItemRemoved += ts_ItemRemoved;

                foreach (ToolStripItem ssitem in menuItem.DropDown.Items)
                {
                    RegisterToolStripItem(ssitem);
                }
            }
        }

        /// <summary>
        /// Mirrors RegisterToolStripItem but only unhooks the drop-down events; item colors stay as
        /// they were set.
        /// </summary>
        private void UnRegisterToolStripItem(ToolStripItem item)
        {
            if (item is ToolStripDropDownButton)
            {
                var dropDwonButton = (ToolStripDropDownButton)item;
                dropDwonButton.DropDown.ItemAdded -= ts_ItemAdded;
                dropDwonButton.DropDown.ItemRemoved -= ts_ItemRemoved;

                foreach (ToolStripItem ssitem in dropDwonButton.DropDown.Items)
                {
                    UnRegisterToolStripItem(ssitem);
                }
            }
            if (item is ToolStripMenuItem)
            {
                var menuItem = (ToolStripMenuItem)item;
                menuItem.DropDown.ItemAdded -= ts_ItemAdded;
                menuItem.DropDown.ItemRemoved -= ts_ItemRemoved;

                foreach (ToolStripItem ssitem in menuItem.DropDown.Items)
                {
                   UnRegisterToolStripItem(ssitem);
                }
            }
        }

        /// <summary>
        /// Shared by top-level strips and nested drop-downs, so an item added anywhere in the
        /// hierarchy is colored when it arrives.
        /// </summary>
        private void ts_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            RegisterToolStripItem(e.Item);
        }

        private void control_ControlRemoved(object sender, ControlEventArgs e)
        {
            UnRegisterControl(sender as Control, e.Control);
        }

        private void control_ControlAdded(object sender, ControlEventArgs e)
        {
            RegisterControl(sender as Control, e.Control);
        }

        [Deployment("WELSARIO", true)]
        private void UnRegisterControl(Control parent, Control control)
        {
            // Detaches the control from its parent's list first, so the parent's later
            // unregistration does not visit it again.
            if (m_Dict.ContainsKey(parent))
            {
                m_Dict[parent].Remove(control);
            }
            if (notChangeColor.Contains(control))
            {
                notChangeColor.Remove(control);
            }
            if (m_Dict.ContainsKey(control))
            {
                // The list is copied first because each recursive call removes its child from this
                // very list, and enumerating the live list while it changes would throw.
                foreach (var ctr in m_Dict[control].ToArray())
                {
                    UnRegisterControl(control, ctr);
                }
                m_Dict.Remove(control);
            }

            if (control is ToolStrip)
            {
                (control as ToolStrip).ItemAdded -= ts_ItemAdded;
                (control as ToolStrip).ItemRemoved -= ts_ItemRemoved;

                foreach (ToolStripItem item in (control as ToolStrip).Items)
                {
                    UnRegisterToolStripItem(item);
                }
            }
            if (control is IContextMenuStripsContainer)
            {
                foreach (var ms in ((IContextMenuStripsContainer)control).ContextMenuStrips)
                {
                    UnRegisterControl(control, ms);
                }
            }
            // Goes through UnRegisterContextMenuStrip so the stored pair in contextMenuStrips is
            // dropped as well.
            if (control.ContextMenuStrip != null)
            {
                UnRegisterContextMenuStrip(control, control.ContextMenuStrip);
            }
            // Removing a handler that was never added, as happens for locked controls, does
            // nothing, so these lines run unconditionally.
            control.ContextMenuStripChanged -= control_ContextMenuStripChanged;

            control.ControlAdded -= control_ControlAdded;
            control.ControlRemoved -= control_ControlRemoved;
        }
    }
}
