/*
 * Keeps a list of named LUT presets in step with the LUT of the first active window, filtered by
 * that window's modality. Changes to the set of active windows, to the window's LUT object or to
 * that LUT's parameters pass through the Window and CurrentLut setters. These setters rebuild the
 * preset menu and combo box when needed, then mark the preset that matches the current parameters.
 * Choosing a preset from the menu or the combo box looks it up by its label and copies its
 * parameters onto every active window. Database presets load once the RIS connection exists and
 * are listed ahead of the local ones.
 */
using System;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration.DataClasses;
using Welsario.Math;

using Welsario.MultiVox.Configuration;
namespace Welsario.MultiVox.BaseControllers
{
    using Welsario.MultiVox.Configuration.DataClasses;




    public class LutsStoreController : GroupController<ILutControlledWnd>
    {
        /// <summary>
        /// Static, so every controller instance shares one edit dialog; it is set back to null when
        /// the dialog closes, and the next show then creates a new one.
        /// </summary>
        private static LutEditDialog editDialog;
        LutsStoreControl control;
        ToolStripMenuItem lutItemsMenuItem, showLutDialogItem;

        /// <summary>
        /// Holds the two menu items that MenuItems publishes under WindowToolboxTabBar.
        /// </summary>
        ToolStripItemCollection collection =
            new ToolStripItemCollection(new ToolStrip(),
                                        new ToolStripItem[0]);

        /// <summary>
        /// Modality seen at the last rebuild started by the CurrentLut setter; a change forces a
        /// rebuild because the preset filter depends on it.
        /// </summary>
        string __lastModality;

        string Modality
        {
            get
            {
                // Null when there is no window, series or series info; the preset lists then keep
                // only items whose Modality is also null.
                if (Window == null ||
                    Window.Series == null ||
                    Window.Series.InfoEx == null)
                    return null;

                return Window.Series.InfoEx.Modality;
            }
        }

        LutF m_CurrentLut;

        LutF CurrentLut
        {
            get { return m_CurrentLut; }
            set
            {
                // Assigning the same LUT again does nothing, so no handler is added twice and no
                // rebuild runs.
                if (m_CurrentLut == value)
                    return;
                bool hadLut = m_CurrentLut != null;
                if (m_CurrentLut != null)
                    m_CurrentLut.ParamsChanged -= m_CurrentLut_ParamsChanged;
                m_CurrentLut = value;
                if (m_CurrentLut != null)
                    m_CurrentLut.ParamsChanged += m_CurrentLut_ParamsChanged;
                // Rebuilds only when the modality has changed since the last rebuild, or when the
                // LUT appeared or disappeared, because those decide which presets are listed and
                // whether the controls are enabled; otherwise only the highlighted preset is
                // rechecked.
                if (__lastModality != Modality || hadLut != (m_CurrentLut != null))
                {
                    __lastModality = Modality;
                    UpdateLutItemsList();
                }
                CheckLutForEquals();
            }
        }

        void m_CurrentLut_ParamsChanged(object sender, EventArgs e)
        {
            // The check is queued on MultiVoxInstance.MainContext instead of running inline, so
            // the combo box is updated there.
            MultiVoxInstance.MainContext.Post(a => CheckLutForEquals(), null);
        }

        ILutControlledWnd m_Window;
        ILutControlledWnd Window
        {
            get
            {
                return m_Window;
            }
            set
            {
                if (value == m_Window)
                    return;
                // The LutObjectChanged subscription moves from the old window to the new one, so
                // only one window at a time feeds CurrentLut.
                if (m_Window != null)
                    m_Window.LutObjectChanged -= m_Window_LutObjectChanged;
                m_Window = value;
                if (m_Window != null)
                {
                    m_Window.LutObjectChanged += m_Window_LutObjectChanged;
                    // Taking over the new window's LUT goes through the CurrentLut setter, which
                    // may rebuild the list for the new modality.
                    CurrentLut = m_Window.LUT;
                }
                else
                    CurrentLut = null;
            }
        }

        void m_Window_LutObjectChanged(object sender, EventArgs e)
        {
            CurrentLut = m_Window.LUT;
        }

        /// <summary>
        /// A new dictionary is built on each read, but it always wraps the same collection, so
        /// every caller sees the same menu items.
        /// </summary>
        public override Dictionary<Imaging.Base.MenuCategory, ToolStripItemCollection>
            MenuItems
        {
            get
            {
                return new Dictionary<Imaging.Base.MenuCategory, ToolStripItemCollection>
                {
                    { MenuCategory.WindowToolboxTabBar, collection },
                };
            }
        }

        public override UserControl UserControl
        {
            get { return control; }
        }

        /// <summary>
        /// The list is built here while CurrentLut is still null, so the menu item and the combo
        /// box stay disabled and empty until a window arrives. Database presets load at once if RIS
        /// is connected; otherwise the load waits for the Connected event.
        /// </summary>
        public LutsStoreController()
        {
            control = new LutsStoreControl(this);

            lutItemsMenuItem = new ToolStripMenuItem(
                Resources.String_LutItems, null);
            showLutDialogItem = new ToolStripMenuItem(
                Resources.String_LUTDialog, null, ShowLUTDialog);
            collection.Add(lutItemsMenuItem);
            collection.Add(showLutDialogItem);
            UpdateLutItemsList();
            if (RisConnector.RisConnected)
                LoadDbItems();
            else
                RisConnector.Connected += RisConnector_Connected;
            control.comboBox_LutItems.SelectedIndexChanged += comboBox_LutItems_SelectedIndexChanged;
        }

        void comboBox_LutItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection is ignored if ControllerLockFlags reports SetLUTText for any active
            // window; a null selection, which is set when no preset matches, applies nothing
            // either.
            bool anyWndLocked = ActiveWindows.Any(w =>
                (ControllerLockFlags(w, true) & Imaging.Base.ControllerLockFlags.SetLUTText) != 0);
            if (!anyWndLocked && control.comboBox_LutItems.SelectedItem != null)
                SetLutFromName((string)control.comboBox_LutItems.SelectedItem);
        }

        void RisConnector_Connected(object sender, EventArgs e)
        {
            // The handler only posts the load to the main context, so the database read and the
            // list rebuild run there.
            MultiVoxInstance.MainContext.Post(a =>
            {
                LoadDbItems();

            }, null);
        }


        void LoadDbItems()
        {
            try
            {
                // The settings file is opened read-only from the RIS store and handed to
                // DbLutItems.Load.
                using (var stream = RisInstance.Ris.FsInDbStream("/MultiVox/Application Settings/Luts/LutsSettings.xml", FileMode.Open, FileAccess.Read))
                {
                    DbLutItems.Load(stream);
                }
            }
            catch { }
            UpdateLutItemsList();
        }

        public void PerformLutShowDialog()
        {
            ShowLUTDialog(this, null);
        }

        /// <summary>
        /// Reuses the dialog if one exists and points it at the current LUT and series; the dialog
        /// is shown, with the control as owner, only when it is not already visible.
        /// </summary>
        private void ShowLUTDialog(object sender, EventArgs args)
        {
            if (editDialog == null)
            {
                editDialog = new LutEditDialog();
                editDialog.FormClosed += editDialog_FormClosed;
            }
            editDialog.CurrentLut = CurrentLut;
            if (Window != null)
            {
                editDialog.Series = Window.Series;
            }
            else
            {
                editDialog.Series = null;
            }
            if (!editDialog.Visible)
            {
                editDialog.Show(control);
            }
        }


        /// <summary>
        /// Unhooks and drops the shared dialog so that ShowLUTDialog creates a new one, then
        /// rebuilds the list, which now skips the dialog sync.
        /// </summary>
        void editDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            editDialog.FormClosed -= editDialog_FormClosed;
            editDialog = null;
            UpdateLutItemsList();
        }

        protected override void OnActiveWindowsCountChanged()
        {
            // Only the first active window is tracked, and its LUT drives the list and the
            // highlighted preset; SetLutFromName still applies presets to all active windows.
            if (ActiveWindows.Length > 0)
                Window = ActiveWindows[0];
            else
                Window = null;
        }

        protected override void RegisterWindow(ILutControlledWnd window)
        {

        }

        protected override void UnRegisterWindow(ILutControlledWnd window)
        {

        }


        string currentLutString;
        public string CurrentLutString
        {
            get { return currentLutString; }

            // Raises CurrentLutStringChanged only on a real change; the value is the matched
            // preset's label, or null when no preset matches.
            private set
            {
                if (currentLutString == value)
                    return;
                currentLutString = value;
                if (CurrentLutStringChanged != null)
                    CurrentLutStringChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler CurrentLutStringChanged;

        /// <summary>
        /// Walks the presets in list order and stops at the first whose LutParams equals the
        /// current parameters, so among duplicates the earlier one wins, with database presets
        /// before local ones.
        /// </summary>
        private void CheckLutForEquals()
        {
            var lut = CurrentLut;
            if (lut != null && lut.Params != null)
            {
                LutParams params_ = lut.Params;
                foreach (LutStoreItem item in LutItemsItemList)
                {
                    if (params_.Equals(item.LutParams))
                    {
                        // The index in the preset array also indexes LutItemsList, because both
                        // are built from the same sources, in the same order, with the same
                        // filter.
                        int i = Array.IndexOf(LutItemsItemList, item);
                        if (i >= 0 && i < LutItemsList.Length)
                        {
                            CurrentLutString = LutItemsList[i];
                        }
                        // The selection handler is detached while the combo box is updated, so
                        // showing the current LUT does not apply a preset to the windows again.
                        control.comboBox_LutItems.SelectedIndexChanged -= new System.EventHandler(comboBox_LutItems_SelectedIndexChanged);
                        control.comboBox_LutItems.SelectedItem = CurrentLutString;
                        control.comboBox_LutItems.SelectedIndexChanged += new System.EventHandler(comboBox_LutItems_SelectedIndexChanged);
                        return;
                    }
                }
            }
            // With no LUT, no parameters or no match, the label is cleared and the combo box shows
            // no selection.
            CurrentLutString = null;
            control.comboBox_LutItems.SelectedIndexChanged -= new System.EventHandler(comboBox_LutItems_SelectedIndexChanged);
            control.comboBox_LutItems.SelectedItem = CurrentLutString;
            control.comboBox_LutItems.SelectedIndexChanged += new System.EventHandler(comboBox_LutItems_SelectedIndexChanged);
            return;
        }

        /// <summary>
        /// Rebuilt on every read, with database presets of the current modality first and then
        /// local ones, so each read reflects the current DbLutItems contents and modality.
        /// </summary>
        public LutStoreItem[] LutItemsItemList
        {
            get
            {
                var list = new List<LutStoreItem>();
                string modality = Modality;

                foreach (var item in DbLutItems.Instance.LutStoreItems)
                    if (item.Modality == modality)
                        list.Add(item);

                foreach (var item in LocalLutItems.Instance.LutStoreItems)
                    if (item.Modality == modality)
                        list.Add(item);


                return list.ToArray();
            }
        }

        public event EventHandler LutItemsListChanged;

        /// <summary>
        /// Labels run parallel to LutItemsItemList, and the number counts across both sources: with
        /// no database CT presets the local ones read "1.LO: Abdomen" through "6.LO: Vertebrae",
        /// and one database CT preset shifts the first local one to "2.LO: Abdomen".
        /// </summary>
        public string[] LutItemsList
        {
            get
            {
                var list = new List<string>();
                string modality = Modality;

                foreach (var item in DbLutItems.Instance.LutStoreItems)
                    if (item.Modality == modality)
                        list.Add(String.Format("{1}.DB: {0}", item.Name, list.Count + 1));

                foreach (var item in LocalLutItems.Instance.LutStoreItems)
                    if (item.Modality == modality)
                        list.Add(String.Format("{1}.LO: {0}", item.Name, list.Count + 1));

                return list.ToArray();
            }
        }

        /// <summary>
        /// Syncs an open edit dialog with the current LUT and series, then empties and refills the
        /// menu and the combo box; LutItemsListChanged fires whether the list ends up empty or
        /// filled.
        /// </summary>
        void UpdateLutItemsList()
        {
            if (editDialog != null)
            {
                editDialog.CurrentLut = CurrentLut;
                if (Window != null)
                {
                    editDialog.Series = Window.Series;
                }
                else
                {
                    editDialog.Series = null;
                }
            }
            lutItemsMenuItem.Enabled = CurrentLut != null;
            control.comboBox_LutItems.Enabled = CurrentLut != null;
            foreach (var i in lutItemsMenuItem.DropDown.Items)
            {
                ((ToolStripMenuItem)i).Click -= item_Click;
            }
            lutItemsMenuItem.DropDown.Items.Clear();
            control.comboBox_LutItems.Items.Clear();
            if (CurrentLut == null)
            {
                if (LutItemsListChanged != null)
                    LutItemsListChanged(this, EventArgs.Empty);
                return;
            }
            // Each pass reads both list properties, which rebuild their arrays; the preset at
            // index i goes into the menu item's Tag, and its label appears in both controls.
            int k = LutItemsItemList.Length;
            for (int i = 0; i < k; i++)
            {
                ToolStripItem item = lutItemsMenuItem.DropDown.Items.Add(LutItemsList[i]);
                item.Click += item_Click;
                item.Tag = LutItemsItemList[i];
                control.comboBox_LutItems.Items.Add(LutItemsList[i]);
            }
            if (LutItemsListChanged != null)
                LutItemsListChanged(this, EventArgs.Empty);
        }


        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Looks the preset up by the menu item's text, which is the same label that the combo
            // box shows.
            SetLutFromName(item.Text);
        }


        public void SetLutFromName(string name)
        {
            // If the two lists differ in length, labels cannot be matched to presets, so nothing
            // is applied.
            if (LutItemsItemList.Length != LutItemsList.Length)
                return;
            // The lookup uses the full numbered label, such as "2.LO: Head", not the preset name
            // alone.
            int i = Array.IndexOf(LutItemsList, name);
            if (i >= 0 && i < LutItemsItemList.Length)
            {
                var item = LutItemsItemList[i];
                var wnds = ActiveWindows;
                foreach (var w in wnds)
                {
                    // Windows without a frame or a LUT are skipped.
                    if (w.Frame != null && w.LUT != null)
                    {
                        w.LUT.Params = item.LutParams;
                        // With AutoLut on, the parameters are also copied to the Lut of every
                        // image in the window's series, not only to the window's LUT.
                        if (SerializableSettings<ControllersSettings>.Instance.AutoLut)
                        {
                            foreach (Image image in w.Series)
                            {
                                image.Lut.Params = item.LutParams;
                            }
                        }
                    }
                }
            }
        }
    }
}
