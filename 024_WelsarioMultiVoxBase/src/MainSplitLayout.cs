/*
 * Builds the mode screen as a split layout: a left controller panel, and a right side split top
 * and bottom into a mode panel and a series-info panel. The constructor stores the mode name, mode
 * and custom panel descriptions, builds the designer layout, then creates each described custom
 * panel and docks it inside the mode panel. Command keys are routed to subscribers of
 * CommandKeyEvent, and InitControllersBridges later hands the stored mode to every created custom
 * panel. The IMainSplitLayout members only forward to the control's own Show, Hide and Visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Welsario.MultiVox.Base.KeyboardProcess;
using Welsario.MultiVox.Base.ModeLayout.Base;
using static Welsario.MultiVox.Configuration.UISettings;

namespace Welsario.MultiVox.Base
{
    public partial class MainSplitLayout : UserControl, IMainSplitLayout, IProcessCommandKey, ICustomControlPanelLayout, IModePanelLayout
    {

        public MainSplitLayout(string modeName, ModeBase mode, ModeCustomPanel[] customPanels)
        {
            this.modeName = modeName;
            this.mode = mode;
            this.customPanels = customPanels;

            // This must run before CreateCustomControlPanels, because ModePanel reads
            // horizontalSplit, which is null until the designer code creates it.
            InitializeComponent();
            // This extra panel starts hidden. It is added to this control, not to any split, so it
            // stays out of the visible layout.
            controllersPanel.Visible = false;
            Controls.Add(controllersPanel);


            CreateCustomControlPanels();
        }
        ICustomControlPanel[] customControlPanels;

        /// <summary>
        /// Each PanelType must have a public parameterless constructor and must be both a Control
        /// and an ICustomControlPanel, or a cast throws. A position outside the four cases leaves
        /// the panel out of ModePanel, but it is still put in the list. A null customPanels array
        /// throws at the foreach.
        /// </summary>
        private void CreateCustomControlPanels()
        {
            var panels = new List<ICustomControlPanel>();
            foreach (var pi in customPanels)
            {
                var panel = (Control)Activator.CreateInstance(pi.PanelType);
                switch (pi.CustomPosition)
                {
                    case ModeCustomPanel.Position.Bottom:
                        {
                            panel.Dock = DockStyle.Bottom;
                            ModePanel.Controls.Add(panel);
                            break;
                        }
                    case ModeCustomPanel.Position.Left:
                        {
                            panel.Dock = DockStyle.Left;
                            ModePanel.Controls.Add(panel);
                            break;
                        }
                    case ModeCustomPanel.Position.Right:
                        {
                            panel.Dock = DockStyle.Right;
                            ModePanel.Controls.Add(panel);
                            break;
                        }
                    case ModeCustomPanel.Position.Top:
                        {
                            panel.Dock = DockStyle.Top;
                            ModePanel.Controls.Add(panel);
                            break;
                        }
                }
                panels.Add((ICustomControlPanel)panel);
            }
            // The result keeps the order of customPanels, which is the order
            // InitControllersBridges visits.
            customControlPanels = panels.ToArray();
        }

       

        public System.Windows.Forms.Panel ControllerPanel
        {
            get { return controllerPanel; }
        }
        public System.Windows.Forms.Panel ModePanel
        {
            get { return horizontalSplit.Panel1;}
        }
        public System.Windows.Forms.Panel SeriesInfoPanel
        {
            get { return horizontalSplit.Panel2;}
        }

        string modeName = string.Empty;
        public string ModeName {
            get { return modeName; }
        }

        ModeBase mode;
        ModeCustomPanel[] customPanels;
        System.Windows.Forms.Panel controllersPanel = new Panel();
        int index = 0;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Before handlers run, the first parent from Parents() is recorded as the active main
        /// window. The key counts as processed only if a handler sets handled, so the result is
        /// false when no handler is subscribed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = false;
            MultiVoxInstance.ActiveMainWindow = this.Parents().First();
            if (CommandKeyEvent != null)
            {
                CommandKeyEvent(ref msg, keyData, ref handled);
            }
            return handled;
        }

        #region IProcessCommandKey Members

        /// <summary>
        /// This forwards keys passed in from elsewhere to the same handlers, without updating the
        /// active main window.
        /// </summary>
        public void PerformCommandKeyProcess(ref Message message, Keys keyData, ref bool handled)
        {
            if (CommandKeyEvent != null)
            {
                CommandKeyEvent(ref message, keyData, ref handled);
            }
        }

        public event CommandKeyProcess CommandKeyEvent;

        #endregion

        public void InitControllersBridges()
        {
            // The null check skips the loop if the array was never built. Each panel gets the mode
            // held since construction, with the flag always true.
            if (customControlPanels != null)
                foreach (var p in customControlPanels)
                {
                    p.InitControllersBridges(mode, true);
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

        #region IMainSplitLayout Members

        void IMainSplitLayout.Show()
        {
            Show();
        }

        void IMainSplitLayout.Hide()
        {
            Hide();
        }

        bool IMainSplitLayout.Visible {
            get { return this.Visible; }
            set { Visible = value; }
        }
        #endregion
    }

}
