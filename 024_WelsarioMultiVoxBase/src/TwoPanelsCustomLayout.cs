/*
 * Builds a WinForms control split horizontally: the top holds the mode panel, and the bottom holds
 * two stacked panels, a series browser and a custom panel, only one of which is shown at a time.
 * The constructor creates each configured custom control panel from its type. It docks each one to
 * an edge of the mode panel, or fills the bottom custom panel with it for the Another position.
 * F11 toggles the bottom panels unless the RemoveControlPanelFromSwitch setting is on, and every
 * other key goes to CommandKeyEvent subscribers. InitControllersBridges hands the mode to every
 * created panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.Windows.Controls;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Base.ModeLayout.Base;
using Welsario.Framework;
using Welsario.MultiVox.Base.KeyboardProcess;

namespace Welsario.MultiVox.Base
{
    public class TwoPanelsCustomLayout : UserControl, IMainSplitLayout, IProcessCommandKey, ICustomControlPanelLayout, ISwitchableLayout
    {
        /// <summary>
        /// Holds the panels in configuration order, kept so InitControllersBridges can reach them
        /// later.
        /// </summary>
        private ICustomControlPanel[] customControlPanels;
        private Panel controllersPanel = new Panel();
        private string modeName = null;
        private ModeBase mode;
        private UISettings.ModeCustomPanel[] customPanels;

        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        private Panel modePanel;
        private Panel bottomPanel;
        private Panel customPanel;
        private Panel seriesBrowserPanel;

        public TwoPanelsCustomLayout(string modeName, ModeBase mode, UISettings.ModeCustomPanel[] customPanels)
        {
            this.modeName = modeName;
            this.mode = mode;
            this.customPanels = customPanels;
            InitializeComponent();
            // The controller panel is added to the control tree but hidden, so ControllerPanel
            // gives callers a parent whose children are never displayed.
            controllersPanel.Visible = false;
            Controls.Add(controllersPanel);


            // Must run after InitializeComponent, because it adds controls to modePanel and
            // customPanel, which are created there.
            CreateCustomControlPanels();
        }

        /// <summary>
        /// Инициализация пользовательских панелей управления
        /// </summary>
        private void CreateCustomControlPanels()
        {
            var ccps = new List<ICustomControlPanel>();
            foreach (UISettings.ModeCustomPanel mcp in customPanels)
            {
                // Each PanelType needs a parameterless constructor, must implement
                // ICustomControlPanel for the cast, and must derive from Control for the docking
                // below.
                var panel = (ICustomControlPanel)Activator.CreateInstance(mcp.PanelType);

                if (mcp.CustomPosition == UISettings.ModeCustomPanel.Position.Right)
                {
                    (panel as Control).Dock = DockStyle.Right;
                    modePanel.Controls.Add(panel as Control);
                }
                else if (mcp.CustomPosition == UISettings.ModeCustomPanel.Position.Left)
                {
                    (panel as Control).Dock = DockStyle.Left;
                    modePanel.Controls.Add(panel as Control);
                }
                else if (mcp.CustomPosition == UISettings.ModeCustomPanel.Position.Bottom)
                {
                    (panel as Control).Dock = DockStyle.Bottom;
                    modePanel.Controls.Add(panel as Control);
                }
                else if (mcp.CustomPosition == UISettings.ModeCustomPanel.Position.Top)
                {
                    (panel as Control).Dock = DockStyle.Top;
                    modePanel.Controls.Add(panel as Control);
                }
                else if (mcp.CustomPosition == UISettings.ModeCustomPanel.Position.Another)
                {
                    (panel as Control).Dock = DockStyle.Fill;
                    customPanel.Controls.Add(panel as Control);
                }

                ccps.Add(panel);
            }

            customControlPanels = ccps.ToArray();
        }

        public void PerformCommandKeyProcess(ref Message message, Keys keyData, ref bool handled)
        {
            if (CommandKeyEvent != null)
            {
                CommandKeyEvent(ref message, keyData, ref handled);
            }
        }

        public Panel ControllerPanel
        {
            get { return controllersPanel; }
        }

        public Panel ModePanel
        {
            get { return modePanel; }
        }

        public Panel SeriesInfoPanel
        {
            get { return seriesBrowserPanel; }
        }

        /// <summary>
        /// customPanel starts hidden, so the first call shows it and hides the series browser, and
        /// the second call restores the series browser.
        /// </summary>
        public void SwitchPanels()
        {
            if (customPanel.Visible)
            {
                customPanel.Hide();
                seriesBrowserPanel.Show();
                return;
            }
            
            seriesBrowserPanel.Hide();
            customPanel.Show();
        }

        /// <summary>
        /// True only when at least one configured panel used the Another position, since only those
        /// are added to customPanel.
        /// </summary>
        public bool NeedSwitcher
        {
            get { return customPanel.Controls.Count > 0; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = false;

            // F11 is consumed here and never reaches CommandKeyEvent subscribers.
            if (!SerializableSettings<UISettings>.Instance.RemoveControlPanelFromSwitch && keyData == Keys.F11)
            {
                SwitchPanels();
                return true;
            }

            // Every key that is not taken by the switch first records the first entry of Parents()
            // as the active main window.
            MultiVoxInstance.ActiveMainWindow = this.Parents().First();

            if (CommandKeyEvent != null)
                CommandKeyEvent(ref msg, keyData, ref handled);
            // base.ProcessCmdKey is not called; the result is whatever subscribers set handled to,
            // or false when there are none.
            return handled;
        }

        #region IProcessCommandKey members
        public event CommandKeyProcess CommandKeyEvent;
        #endregion

        public void InitControllersBridges()
        {
            foreach (ICustomControlPanel panel in customControlPanels)
            {
                panel.InitControllersBridges(mode, true);
            }
        }

        /// <summary>
        /// Index is only stored and returned; nothing in this class reads it.
        /// </summary>
        int index = 0;
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.modePanel = new Panel();
            this.bottomPanel = new Panel();
            this.customPanel = new Panel();
            this.seriesBrowserPanel = new Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.modePanel);
            this.splitContainer1.Panel2.Controls.Add(this.bottomPanel);
            this.splitContainer1.Size = new Size(650, 488);
            this.splitContainer1.SplitterDistance = 368;
            this.splitContainer1.TabIndex = 0;
            // 
            // modePanel
            // 
            this.modePanel.Dock = DockStyle.Fill;
            this.modePanel.Location = new Point(0, 0);
            this.modePanel.Name = "modePanel";
            this.modePanel.Size = new Size(650, 368);
            this.modePanel.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.customPanel);
            this.bottomPanel.Controls.Add(this.seriesBrowserPanel);
            this.bottomPanel.Dock = DockStyle.Fill;
            this.bottomPanel.Location = new Point(0, 0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(650, 116);
            this.bottomPanel.TabIndex = 0;
            // 
            // customPanel
            // 
            this.customPanel.Dock = DockStyle.Fill;
            this.customPanel.Location = new Point(0, 0);
            this.customPanel.Name = "customPanel";
            this.customPanel.Size = new Size(650, 116);
            this.customPanel.TabIndex = 1;
            this.customPanel.Visible = false;
            // 
            // seriesBrowserPanel
            // 
            this.seriesBrowserPanel.Dock = DockStyle.Fill;
            this.seriesBrowserPanel.Location = new Point(0, 0);
            this.seriesBrowserPanel.Name = "seriesBrowserPanel";
            this.seriesBrowserPanel.Size = new Size(650, 116);
            this.seriesBrowserPanel.TabIndex = 0;
            // 
            // TwoPanelsCustomLayout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "TwoPanelsCustomLayout";
            this.Size = new Size(650, 488);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The explicit interface members forward to the inherited Control members.
        /// </summary>
        void IMainSplitLayout.Show()
        {
            Show();
        }

        void IMainSplitLayout.Hide()
        {
            Hide();
        }

        bool IMainSplitLayout.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
    }
}
