namespace Welsario.MultiVox.BaseControllers
{
    partial class PlayButtonsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BeginBtn;
        private System.Windows.Forms.ToolStripButton StopBtn;
        private System.Windows.Forms.ToolStripButton PlayBtn;
        private System.Windows.Forms.ToolStripButton EndBtn;

        internal System.Windows.Forms.ComboBox PlaybackRateCombo
        {
            get { return comboBox_PlaybackRate; }
        }
        private System.Windows.Forms.ComboBox comboBox_PlaybackRate;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayButtonsControl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BeginBtn = new System.Windows.Forms.ToolStripButton();
            this.StopBtn = new System.Windows.Forms.ToolStripButton();
            this.PlayBtn = new System.Windows.Forms.ToolStripButton();
            this.EndBtn = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_PlaybackRate = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BeginBtn,
            this.StopBtn,
            this.PlayBtn,
            this.EndBtn});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // BeginBtn
            // 
            this.BeginBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BeginBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_PlayBegin;
            resources.ApplyResources(this.BeginBtn, "BeginBtn");
            this.BeginBtn.Name = "BeginBtn";
            this.BeginBtn.Click += new System.EventHandler(this.BeginBTN_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StopBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Stop;
            resources.ApplyResources(this.StopBtn, "StopBtn");
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PlayBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Play;
            resources.ApplyResources(this.PlayBtn, "PlayBtn");
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
            // 
            // EndBtn
            // 
            this.EndBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EndBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_PlayEnd;
            resources.ApplyResources(this.EndBtn, "EndBtn");
            this.EndBtn.Name = "EndBtn";
            this.EndBtn.Click += new System.EventHandler(this.EndBtn_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox_PlaybackRate
            // 
            resources.ApplyResources(this.comboBox_PlaybackRate, "comboBox_PlaybackRate");
            this.comboBox_PlaybackRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PlaybackRate.FormattingEnabled = true;
            this.comboBox_PlaybackRate.Name = "comboBox_PlaybackRate";
            this.comboBox_PlaybackRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_PlaybackRate_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // PlayButtonsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_PlaybackRate);
            this.Controls.Add(this.panel1);
            this.Name = "PlayButtonsControl";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
