/*
 * Hosts a toolbar and context menus that let the user pick a sheet grid, split or unite frames,
 * save and recall named layouts, and toggle a full-screen view for the sheet view of the attached
 * LayoutController. Every layout action goes through SheetView, the first window of Controller, so
 * Controller must be set before any handler runs. Named layouts live in a UserDefinedLayouts
 * collection whose LayoutAdded, LayoutRemoving and LayoutSelected events keep the combo box in
 * step. Changes to the named list are written back to UserSettings and LocalSettings. At most one
 * full-screen form is tracked at a time, and it is reset when that form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Dialogs;
using Welsario.Windows.Forms;
using Welsario.Windows.Controls;

namespace Welsario.MultiVox.BaseControllers
{
    internal partial class LayoutControl : UserControl
    {
        /// <summary>
        /// Assigned from outside through Controller; the constructor cannot read it, so anything
        /// that needs the host waits until OnLoad or a handler.
        /// </summary>
        private LayoutController controller;

        //User defined SheetLayout
        private UserDefinedLayouts m_UserDefinedLayouts;

        /// <summary>
        /// Passed unchanged to each FullScreenForm this control creates.
        /// </summary>
        private readonly ModeBase mode;
        private bool fullScreenEnabled;
        private FullScreenForm fullScreenForm;

        internal UserDefinedLayouts UserDefinedLayouts
        {
            get { return m_UserDefinedLayouts; }
        }

        public LayoutController Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        /// <summary>
        /// Scans the registered modes for the film mode type name and returns that entry's enabled
        /// flag; it returns false when no such entry is registered.
        /// </summary>
        public static bool FilmModeRegistered
        {
            get
            {

                foreach (LocalSettings.AssemblyTypeMode key in SerializableSettings<LocalSettings>.Instance.RegisteredModes.Keys)
                    if (key.TypeName == "Welsario.MultiVox.FilmMode.FilmMode")
                        return SerializableSettings<LocalSettings>.Instance.RegisteredModes[key];
                return false;
            }
        }

        public ToolStripButton AddToFilmButton
        {
            get { return addToFilmButton; }
        }

        public LayoutControl(ModeBase mode)
        {
            this.mode = mode;

            // Must run first, because the lines after it use the designer-created controls.
            InitializeComponent();

            new ControlAutoResizer(this, comboBox, toolStrip);
            addToFilmButton.Visible = FilmModeRegistered;

            m_UserDefinedLayouts = new UserDefinedLayouts();
            // The handlers are subscribed before the saved layouts are added below, so each Add
            // raises LayoutAdded and fills the combo box.
            m_UserDefinedLayouts.LayoutAdded += m_UserDefinedLayouts_LayoutAdded;
            m_UserDefinedLayouts.LayoutRemoving += m_UserDefinedLayouts_LayoutRemoving;
            m_UserDefinedLayouts.LayoutSelected += m_UserDefinedLayouts_LayoutSelected;
            Disposed += LayoutControl_Disposed;

            for (int i = 0; i < SerializableSettings<UserSettings>.Instance.Layouts.Length; i++)
            {
                m_UserDefinedLayouts.Add(
                    SerializableSettings<UserSettings>.Instance.Layouts[i].Name,
                    SerializableSettings<UserSettings>.Instance.Layouts[i].SheetLayout);
            }
        }

        /// <summary>
        /// Closes any open full-screen form so it does not outlive this control.
        /// </summary>
        void LayoutControl_Disposed(object sender, EventArgs e)
        {
            if (fullScreenForm != null)
            {
                fullScreenForm.Close();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The film button stays visible only when the host's full type name is the 2D mode
            // name; with no controller or host, the choice made in the constructor stands.
            if (controller != null && controller.ControllerHost != null)
            {
                if (((object)controller.ControllerHost).GetType().FullName != "Welsario.MultiVox.Mode2D.Mode2D")
                    addToFilmButton.Visible = false;
            }
        }

        /// <summary>
        /// Casts the first controller window; a null Controller throws here.
        /// </summary>
        public ISheetView SheetView
        {
            get { return (ISheetView)Controller.Windows[0]; }
        }

        #region Event handlers

        /// <summary>
        /// Button names read rows by columns while SetSheetLayout takes columns first: 2x1 calls
        /// (1, 2), one column and two rows. Only this 1x1 handler also calls PerformLayoutChanged.
        /// </summary>
        private void toolStripButton_1x1_Click(object sender, EventArgs e)
        {
            SetSheetLayout(1, 1);
            SheetView.PerformLayoutChanged();
        }

        private void toolStripButton_2x1_Click(object sender, EventArgs e)
        {
            SetSheetLayout(1, 2);
        }

        private void toolStripButton_1x2_Click(object sender, EventArgs e)
        {
            SetSheetLayout(2, 1);
        }

        private void toolStripButton_2x2_Click(object sender, EventArgs e)
        {
            SetSheetLayout(2, 2);
        }

        private void toolStripButton_3x2_Click(object sender, EventArgs e)
        {
            SetSheetLayout(2, 3);
        }

        private void toolStripButton_2x3_Click(object sender, EventArgs e)
        {
            SetSheetLayout(3, 2);
        }

        private void toolStripButton_3x3_Click(object sender, EventArgs e)
        {
            SetSheetLayout(3, 3);
        }

        private void toolStripButton_4x4_Click(object sender, EventArgs e)
        {
            SetSheetLayout(4, 4);
        }

        /// <summary>
        /// Pre-fills the dialog with the current grid only when the layout is regular; otherwise
        /// the dialog keeps its own defaults.
        /// </summary>
        internal void toolStripButton_Custom_Click(object sender, EventArgs e)
        {
            SheetLayoutDialog dialog = new SheetLayoutDialog();
            SheetLayout layout = SheetView.SheetLayout;

            if (layout.Regular)
            {
                dialog.Columns = layout.Columns;
                dialog.Rows = layout.Rows;
            }

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SetSheetLayout(dialog.Columns, dialog.Rows);
            }
        }

        /// <summary>
        /// Ignores any single-row layout while auto display is active in row group mode; for
        /// example, the 1x2 button calls (2, 1), which then changes nothing.
        /// </summary>
        public void SetSheetLayout(int columns, int rows)
        {
            if (rows == 1 && SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.Row
                && SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                return;
            }
            SheetView.SheetLayout = new SheetLayout(columns, rows);
        }

        /// <summary>
        /// Runs for each controller window: a sheet with exactly one active window shows a grid
        /// dialog and replaces its active windows with the split result, and any other sheet shows
        /// a message.
        /// </summary>
        internal void toolStripButton_Split_Click(object sender, EventArgs e)
        {
            foreach (Imaging.Base.IControllerWindow iw in Controller.Windows)
            {
                ISheetView sheet = (ISheetView)iw;

                if (sheet.ActiveWindows.Length == 1)
                {
                    SheetLayoutDialog dlgSplitLayout = new SheetLayoutDialog();

                    if (dlgSplitLayout.ShowDialog() == DialogResult.OK)
                        sheet.ActiveWindows = sheet.SplitWindow(sheet.ActiveWindows[0], dlgSplitLayout.Columns, dlgSplitLayout.Rows);
                }
                else
                {
                    InformationBox.Show(Resources.String_General_SelectSingleFrame);
                }
            }
        }

        /// <summary>
        /// Each sheet needs more than one active window; the united window becomes the active one.
        /// </summary>
        internal void toolStripButton_Unite_Click(object sender, EventArgs e)
        {
            foreach (Imaging.Base.IControllerWindow iw in Controller.Windows)
            {
                ISheetView sheet = (ISheetView)iw;

                if (sheet.ActiveWindows.Length > 1)
                {
                    sheet.ActivateWindow(sheet.UniteWindows(sheet.ActiveWindows));
                }
                else
                {
                    InformationBox.Show(Resources.String_General_SelectMultipleFrames);
                }
            }
        }
        /// <summary>
        /// Checks the button and the menu item whose grid matches the layout, using the same
        /// rows-by-columns naming, so a custom grid checks none. It also clears the selected named
        /// layout.
        /// </summary>
        internal void OnSheetLayoutChanged(SheetLayout layout)
        {
            toolStripButton_1x1.Checked = toolStripMenuItem_1x1.Checked = (layout.Columns == 1 && layout.Rows == 1);
            toolStripButton_2x1.Checked = toolStripMenuItem_2x1.Checked = (layout.Columns == 1 && layout.Rows == 2);
            toolStripButton_1x2.Checked = toolStripMenuItem_1x2.Checked = (layout.Columns == 2 && layout.Rows == 1);
            toolStripButton_2x2.Checked = toolStripMenuItem_2x2.Checked = (layout.Columns == 2 && layout.Rows == 2);
            toolStripButton_3x2.Checked = toolStripMenuItem_3x2.Checked = (layout.Columns == 2 && layout.Rows == 3);
            toolStripButton_2x3.Checked = toolStripMenuItem_2x3.Checked = (layout.Columns == 3 && layout.Rows == 2);
            toolStripButton_3x3.Checked = toolStripMenuItem_3x3.Checked = (layout.Columns == 3 && layout.Rows == 3);
            toolStripButton_4x4.Checked = toolStripMenuItem_4x4.Checked = (layout.Columns == 4 && layout.Rows == 4);

            m_UserDefinedLayouts.Selected = null;
        }

        internal void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            // Cleared so the dialog does not show the previous name.
            lineDialog.Line = "";
            if (lineDialog.ShowDialog() == DialogResult.OK)
            {
                string name = lineDialog.Line;
                // An empty name is skipped, and when Add returns false the new entry is not
                // selected. Settings are still saved on any OK.
                if (name.Length > 0 && m_UserDefinedLayouts.Add(name, SheetView.SheetLayout))
                {
                    m_UserDefinedLayouts.Selected = name;
                }
                SaveUserDefinedLayouts();
            }
        }

        /// <summary>
        /// Rebuilds the whole stored list from Names, in collection order, and records the selected
        /// name. It also stores the current grid under a null name in LocalSettings before saving
        /// both settings objects.
        /// </summary>
        private void SaveUserDefinedLayouts()
        {
            List<SheetLayoutInfo> list = new List<SheetLayoutInfo>();
            foreach (string name in m_UserDefinedLayouts.Names)
            {
                list.Add(new SheetLayoutInfo(name, m_UserDefinedLayouts[name]));
            }
            UserSettings.Instance.Layouts = list.ToArray();
            UserSettings.Instance.SelectedLayoutName = m_UserDefinedLayouts.Selected;
            LocalSettings.Instance.CurrentLayout = new SheetLayoutInfo(null, SheetView.SheetLayout);
            UserSettings.Instance.Save();
            LocalSettings.Instance.Save();
        }

        internal void toolStripButton_Remove_Click(object sender, EventArgs e)
        {
            // Does nothing when no named layout is selected.
            if (m_UserDefinedLayouts.Selected != null)
            {
                m_UserDefinedLayouts.Remove(m_UserDefinedLayouts.Selected);
                SaveUserDefinedLayouts();
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the index is -1, so no layout is applied but Selected is
            // still set to null.
            string name = comboBox.SelectedItem as string;
            if (name != null)
            {
                SheetView.SheetLayout = m_UserDefinedLayouts[name];
            }
            m_UserDefinedLayouts.Selected = name;
        }

        private void m_UserDefinedLayouts_LayoutAdded(object sender, UserDefinedLayouts.LayoutEventArgs e)
        {
            // Inserting at the collection's index keeps combo box positions equal to collection
            // positions, which LayoutRemoving and LayoutSelected rely on.
            comboBox.Items.Insert(e.Index, e.Name);
        }

        private void m_UserDefinedLayouts_LayoutRemoving(object sender, UserDefinedLayouts.LayoutEventArgs e)
        {
            comboBox.Items.RemoveAt(e.Index);
        }

        private void m_UserDefinedLayouts_LayoutSelected(object sender, UserDefinedLayouts.LayoutEventArgs e)
        {
            // A null selection maps to -1, which clears the combo box.
            comboBox.SelectedIndex = (m_UserDefinedLayouts.Selected != null) ? e.Index : -1;
        }

        private void toolStripMenuItem_SelectAllWindows_Click(object sender, EventArgs e)
        {
            foreach (Imaging.Base.IControllerWindow iw in Controller.Windows)
            {
                ISheetView sheet = (ISheetView)iw;
                // Makes every window of each sheet active.
                sheet.ActiveWindows = sheet.Windows;
            }
        }
        #endregion

        #region FullScreenEvents

        public bool FullScreenEnabled
        {
            get { return fullScreenEnabled; }
            set { fullScreenEnabled = value; }
        }

        /// <summary>
        /// Unhooks and drops the closed form and unchecks the menu item, so the next click creates
        /// a new form.
        /// </summary>
        void fullScreenForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            fullScreenForm.FormClosed -= fullScreenForm_FormClosed;
            fullScreenForm = null;
            toolStripMenuItem_FullScreen.Checked = false;
        }

        /// <summary>
        /// Works as a toggle: with no form open it creates one, otherwise it closes the open one.
        /// </summary>
        internal void toolStripMenuItem_FullScreen_Click(object sender, EventArgs e)
        {
            if (fullScreenForm == null)
            {
                // Owner of the full-screen form; it can be null when the sheet view has no Form
                // ancestor.
                Form r = GetRootParent((Control)SheetView);
                
                IMainSplitLayout layout = null;
                // The main split layout is passed only when the host is a ModeBase; otherwise it
                // stays null.
                if (controller.ControllerHost is ModeBase)
                    layout = ((ModeBase)controller.ControllerHost).MainSplitLayout;
                 
                // Shows the controller's SheetControl when it has one, else the sheet view control
                // itself.
                if (controller.SheetControl == null)
                {
                    fullScreenForm = new FullScreenForm(SheetView, (Control)SheetView, controller.ControlPanelForFullScreen, layout, mode);
                }
                else
                {
                    fullScreenForm = new FullScreenForm(SheetView, controller.SheetControl, controller.ControlPanelForFullScreen, layout, mode);
                }

                fullScreenForm.Show(r);
                // Subscribed after Show; the FormClosed handler clears the field.
                fullScreenForm.FormClosed += fullScreenForm_FormClosed;
            }
            else
            {
                if (fullScreenForm != null)
                {
                    fullScreenForm.Close();
                }
            }
        }

        /// <summary>
        /// Walks up the Parent chain and returns the nearest enclosing Form, or null when the chain
        /// ends without one.
        /// </summary>
        private static Form GetRootParent(Control control)
        {
            if (control.Parent is Form)
                return (Form)control.Parent;
            else if (control.Parent != null)
                return GetRootParent(control.Parent);
            else
                return null;

        }

        #endregion

    }
}
