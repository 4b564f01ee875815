namespace Welsario.MultiVox.BaseControllers {
    partial class ScrollByButtonsControl {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Обязательный метод для поддержки конструктора.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ScrollByButtonsControl ) );
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ToStartButton = new System.Windows.Forms.ToolStripButton();
            this.previousGroupBtn = new System.Windows.Forms.ToolStripButton();
            this.PreviousBtn = new System.Windows.Forms.ToolStripButton();
            this.NextBtn = new System.Windows.Forms.ToolStripButton();
            this.nextGroupBtn = new System.Windows.Forms.ToolStripButton();
            this.ToLastBtn = new System.Windows.Forms.ToolStripButton();
            this.clearButton = new System.Windows.Forms.ToolStripButton();
            this.seriesCountsLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources( this.toolStrip1, "toolStrip1" );
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToStartButton,
            this.previousGroupBtn,
            this.PreviousBtn,
            this.NextBtn,
            this.nextGroupBtn,
            this.ToLastBtn,
            this.clearButton,
            this.seriesCountsLabel} );
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // ToStartButton
            // 
            this.ToStartButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToStartButton.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ScrollBegin;
            resources.ApplyResources( this.ToStartButton, "ToStartButton" );
            this.ToStartButton.Name = "ToStartButton";
            this.ToStartButton.Click += new System.EventHandler( this.ToStartButton_Click );
            // 
            // previousGroupBtn
            // 
            this.previousGroupBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousGroupBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ScrollPrev2;
            resources.ApplyResources( this.previousGroupBtn, "previousGroupBtn" );
            this.previousGroupBtn.Name = "previousGroupBtn";
            this.previousGroupBtn.Click += new System.EventHandler( this.previousGroupBtn_Click );
            // 
            // PreviousBtn
            // 
            this.PreviousBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PreviousBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ScrollPrev;
            resources.ApplyResources( this.PreviousBtn, "PreviousBtn" );
            this.PreviousBtn.Name = "PreviousBtn";
            this.PreviousBtn.Click += new System.EventHandler( this.PreviousBtn_Click );
            // 
            // NextBtn
            // 
            this.NextBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NextBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ScrollNext;
            resources.ApplyResources( this.NextBtn, "NextBtn" );
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Click += new System.EventHandler( this.NextBtn_Click );
            // 
            // nextGroupBtn
            // 
            this.nextGroupBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextGroupBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ScrollNext2;
            resources.ApplyResources( this.nextGroupBtn, "nextGroupBtn" );
            this.nextGroupBtn.Name = "nextGroupBtn";
            this.nextGroupBtn.Click += new System.EventHandler( this.nextGroupBtn_Click );
            // 
            // ToLastBtn
            // 
            this.ToLastBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToLastBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ScrollEnd;
            resources.ApplyResources( this.ToLastBtn, "ToLastBtn" );
            this.ToLastBtn.Name = "ToLastBtn";
            this.ToLastBtn.Click += new System.EventHandler( this.ToLastBtn_Click );
            // 
            // clearButton
            // 
            this.clearButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearButton.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ClearAllWindows;
            resources.ApplyResources( this.clearButton, "clearButton" );
            this.clearButton.Name = "clearButton";
            this.clearButton.Click += new System.EventHandler( this.clearButton_Click );
            // 
            // seriesCountsLabel
            // 
            resources.ApplyResources( this.seriesCountsLabel, "seriesCountsLabel" );
            this.seriesCountsLabel.ForeColor = System.Drawing.Color.Red;
            this.seriesCountsLabel.Name = "seriesCountsLabel";
            // 
            // ScrollByButtonsControl
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.toolStrip1 );
            this.MinimumSize = new System.Drawing.Size( 218, 39 );
            this.Name = "ScrollByButtonsControl";
            this.toolStrip1.ResumeLayout( false );
            this.toolStrip1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton ToStartButton;
        public System.Windows.Forms.ToolStripButton PreviousBtn;
        public System.Windows.Forms.ToolStripButton NextBtn;
        public System.Windows.Forms.ToolStripButton ToLastBtn;
        public System.Windows.Forms.ToolStripButton nextGroupBtn;
        public System.Windows.Forms.ToolStripButton previousGroupBtn;
        public System.Windows.Forms.ToolStripButton clearButton;
        public System.Windows.Forms.ToolStripLabel seriesCountsLabel;
    }
}
