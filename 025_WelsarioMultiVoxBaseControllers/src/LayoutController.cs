/*
 * Keeps a group of sheet views on one shared sheet layout and provides the layout toolbar control
 * to the host. On registration each view gets a change handler and the layout built from arguments
 * 2 and 2. When any view reports a layout change, the handler copies that view's layout to every
 * registered view and then tells the toolbar control. The public layout, split, unite, full-screen
 * and custom-layout methods call the control's own click handlers, so they act like pressing the
 * matching button. Full-screen is enabled only while a panel is assigned for it.
 */
using Welsario.Imaging.Base;
using Welsario.MultiVox.Base;
using Ninject;

namespace Welsario.MultiVox.BaseControllers
{
    public class LayoutController : GroupController<ISheetView>
    {
        private readonly LayoutControl m_Control;
        private System.Windows.Forms.Control sheetControl;
        private System.Windows.Forms.Control controlPanelForFullScreen;

        public UserDefinedLayouts UserDefinedLayouts
        {
            get { return m_Control.UserDefinedLayouts; }
        }

        public LayoutController()
            : this(null)
        {
        }

        [Inject]
        public LayoutController(ModeBase mode)
        {
            // The control gets a back-reference to this controller so its buttons can reach it;
            // mode is null when the parameterless constructor is used.
            m_Control = new LayoutControl(mode) { Controller = this };
        }

        public System.Windows.Forms.ToolStripButton AddToFilmButton
        {
            get { return m_Control.AddToFilmButton; }
        }

        public System.Windows.Forms.Control SheetControl
        {
            get
            {
                return sheetControl;
            }
            set
            {
                sheetControl = value;
            }
        }

        public System.Windows.Forms.Control ControlPanelForFullScreen
        {
            get
            {
                return controlPanelForFullScreen;
            }
            set
            {
                controlPanelForFullScreen = value;
                // Assigning null disables full-screen on the control, and any non-null panel
                // enables it.
                m_Control.FullScreenEnabled = (controlPanelForFullScreen != null);
            }
        }

        protected override void RegisterWindow(ISheetView window)
        {
            window.SheetLayoutChanged += window_SheetLayoutChanged;
            // The handler is attached before the initial layout is set, so every new view starts
            // from the same layout as its neighbours.
            window.SheetLayout = new Configuration.SheetLayout(2, 2);
        }

        protected override void UnRegisterWindow(ISheetView window)
        {
            window.SheetLayoutChanged -= window_SheetLayoutChanged;
        }

        public override System.Collections.Generic.Dictionary<MenuCategory, System.Windows.Forms.ToolStripItemCollection> MenuItems
        {
            get
            {
                // A new dictionary is built on every read, but its values are the live item
                // collections of the control's two context menus, not copies.
                return new System.Collections.Generic.Dictionary<MenuCategory, System.Windows.Forms.ToolStripItemCollection>
			           	{
			           		{MenuCategory.Main, m_Control.contextMenuStrip.Items},
			           		{MenuCategory.View, m_Control.contextMenuStrip_View.Items}
			           	};
            }
        }

        public override System.Windows.Forms.UserControl UserControl
        {
            get { return m_Control; }
        }

        public void SetLayout(int n, int p)
        {
            m_Control.SetSheetLayout(n, p);
        }

        public void SetLayout(Configuration.SheetLayout layout)
        {
            m_Control.SheetView.SheetLayout = layout;
        }

        public void ShowCustomLayoutDialog()
        {
            m_Control.toolStripButton_Custom_Click(this, System.EventArgs.Empty);
        }

        public void SplitWindow()
        {
            m_Control.toolStripButton_Split_Click(this, System.EventArgs.Empty);
        }

        public void SwitchFullScreen()
        {
            // Unlike the other forwarding methods, this one passes null as both sender and args.
            m_Control.toolStripMenuItem_FullScreen_Click(null, null);
        }

        public void UniteWindows()
        {
            m_Control.toolStripButton_Unite_Click(this, System.EventArgs.Empty);
        }

        public void AddCustomLayout()
        {
            m_Control.toolStripButton_Add_Click(this, null);
        }

        public void DeleteCustomLayout()
        {
            m_Control.toolStripButton_Remove_Click(this, null);
        }

        private void window_SheetLayoutChanged(object sender, System.EventArgs e)
        {
            var window = (ISheetView)sender;
            // Every registered view receives the sender's layout, so a change in one view
            // propagates to the whole group.
            foreach (var w in Windows)
            {
                ((ISheetView)w).SheetLayout = window.SheetLayout;
            }

            // The control is told only after all views are updated, so it sees the final shared
            // layout.
            m_Control.OnSheetLayoutChanged(window.SheetLayout);
        }
    }
}
