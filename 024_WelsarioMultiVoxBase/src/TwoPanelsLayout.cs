/*
 * Builds a WinForms control that holds one horizontal StoreSplitContainer. Its top panel is
 * exposed as ModePanel and its bottom panel as SeriesInfoPanel, while ControllerPanel returns a
 * panel that is never added to the control tree. The class defines no key shortcuts of its own:
 * each key reaching ProcessCmdKey marks the enclosing window active and goes to CommandKeyEvent
 * subscribers.
 */
using System;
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
    public class TwoPanelsLayout : UserControl, IMainSplitLayout, IProcessCommandKey, Base.ModeLayout.Base.IModePanelLayout
    {
        private System.ComponentModel.IContainer components = null;
        private StoreSplitContainer mainSplit;

        public TwoPanelsLayout(string modeName)
        {
            // The name is stored as given and replaces the empty default, so a null argument makes
            // ModeName return null.
            modeName_ = modeName;
            InitializeComponent();
        }

        public void PerformCommandKeyProcess(ref Message message, Keys keyData, ref bool handled)
        {
            if (CommandKeyEvent != null)
            {
                CommandKeyEvent(ref message, keyData, ref handled);
            }
        }

        /// <summary>
        /// hiddenPanel is never added to Controls, so anything placed in ControllerPanel is not
        /// displayed.
        /// </summary>
        private Panel hiddenPanel = new Panel();

        public Panel ControllerPanel
        {
            get { return hiddenPanel; }
        }

        public Panel ModePanel
        {
            get { return mainSplit.Panel1; }
        }

        public Panel SeriesInfoPanel
        {
            get { return mainSplit.Panel2; }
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

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = false;

            // Unlike the custom layout, there is no F11 switch here, so every key updates the
            // active window before being forwarded.
            MultiVoxInstance.ActiveMainWindow = this.Parents().First();

            if (CommandKeyEvent != null)
                CommandKeyEvent(ref msg, keyData, ref handled);
            // base.ProcessCmdKey is skipped; without subscribers the method returns false.
            return handled;
        }

        #region IProcessCommandKey members
        public event CommandKeyProcess CommandKeyEvent;
        #endregion

        #region IModePanelLayout members
        private string modeName_ = "";
        public string ModeName
        {
            get { return modeName_; }
        }
        #endregion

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
            this.mainSplit = new StoreSplitContainer();
            this.mainSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplit
            // 
            this.mainSplit.Dock = DockStyle.Fill;
            this.mainSplit.Location = new Point(0, 0);
            this.mainSplit.Name = "mainSplit";
            this.mainSplit.Orientation = Orientation.Horizontal;
            this.mainSplit.Size = new Size(150, 150);
            this.mainSplit.SplitterDistance = 118;
            this.mainSplit.TabIndex = 0;
            // 
            // TwoPanelsLayout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainSplit);
            this.Name = "TwoPanelsLayout";
            this.mainSplit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The explicit interface members forward to the inherited Control Show, Hide and Visible.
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
