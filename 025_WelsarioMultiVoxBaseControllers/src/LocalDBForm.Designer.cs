namespace Welsario.MultiVox.BaseControllers
{
    partial class LocalDBForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalDBForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_PatientID = new System.Windows.Forms.TextBox();
            this.textBox_PatientName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel_SaveArea = new System.Windows.Forms.Panel();
            this.label_SaveArea = new System.Windows.Forms.Label();
            this.dataGridView_Items = new System.Windows.Forms.DataGridView();
            this.ModalityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InstanceCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeriesNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatientNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatientIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudyDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccessionNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReferringPhysicianColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BirthDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_Cell = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteFromLocalDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_MainLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_SaveArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Items)).BeginInit();
            this.contextMenuStrip_Cell.SuspendLayout();
            this.statusStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.textBox_PatientID);
            this.groupBox1.Controls.Add(this.textBox_PatientName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBox_PatientID
            // 
            resources.ApplyResources(this.textBox_PatientID, "textBox_PatientID");
            this.textBox_PatientID.Name = "textBox_PatientID";
            this.textBox_PatientID.TextChanged += new System.EventHandler(this.textBox_PatientID_TextChanged);
            // 
            // textBox_PatientName
            // 
            resources.ApplyResources(this.textBox_PatientName, "textBox_PatientName");
            this.textBox_PatientName.Name = "textBox_PatientName";
            this.textBox_PatientName.TextChanged += new System.EventHandler(this.textBox_PatientName_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.panel_SaveArea);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel_SaveArea
            // 
            this.panel_SaveArea.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel_SaveArea.Controls.Add(this.label_SaveArea);
            resources.ApplyResources(this.panel_SaveArea, "panel_SaveArea");
            this.panel_SaveArea.Name = "panel_SaveArea";
            // 
            // label_SaveArea
            // 
            this.label_SaveArea.AllowDrop = true;
            resources.ApplyResources(this.label_SaveArea, "label_SaveArea");
            this.label_SaveArea.Name = "label_SaveArea";
            // 
            // dataGridView_Items
            // 
            this.dataGridView_Items.AllowUserToAddRows = false;
            this.dataGridView_Items.AllowUserToDeleteRows = false;
            this.dataGridView_Items.AllowUserToOrderColumns = true;
            this.dataGridView_Items.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Items, "dataGridView_Items");
            this.dataGridView_Items.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Items.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Items.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ModalityColumn,
            this.InstanceCountColumn,
            this.SeriesNumberColumn,
            this.PatientNameColumn,
            this.PatientIDColumn,
            this.StudyDateColumn,
            this.AccessionNumberColumn,
            this.DescriptionColumn,
            this.ReferringPhysicianColumn,
            this.BirthDateColumn});
            this.dataGridView_Items.MultiSelect = false;
            this.dataGridView_Items.Name = "dataGridView_Items";
            this.dataGridView_Items.ReadOnly = true;
            this.dataGridView_Items.RowHeadersVisible = false;
            this.dataGridView_Items.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Items.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Items_CellMouseClick);
            this.dataGridView_Items.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Items_CellMouseDoubleClick);
            // 
            // ModalityColumn
            // 
            this.ModalityColumn.DataPropertyName = "Modality";
            this.ModalityColumn.FillWeight = 40F;
            resources.ApplyResources(this.ModalityColumn, "ModalityColumn");
            this.ModalityColumn.Name = "ModalityColumn";
            this.ModalityColumn.ReadOnly = true;
            // 
            // InstanceCountColumn
            // 
            this.InstanceCountColumn.DataPropertyName = "ItemsCount";
            this.InstanceCountColumn.FillWeight = 40F;
            resources.ApplyResources(this.InstanceCountColumn, "InstanceCountColumn");
            this.InstanceCountColumn.Name = "InstanceCountColumn";
            this.InstanceCountColumn.ReadOnly = true;
            // 
            // SeriesNumberColumn
            // 
            this.SeriesNumberColumn.DataPropertyName = "SeriesNumber";
            this.SeriesNumberColumn.FillWeight = 50F;
            resources.ApplyResources(this.SeriesNumberColumn, "SeriesNumberColumn");
            this.SeriesNumberColumn.Name = "SeriesNumberColumn";
            this.SeriesNumberColumn.ReadOnly = true;
            // 
            // PatientNameColumn
            // 
            this.PatientNameColumn.DataPropertyName = "PatientName";
            this.PatientNameColumn.FillWeight = 200F;
            resources.ApplyResources(this.PatientNameColumn, "PatientNameColumn");
            this.PatientNameColumn.Name = "PatientNameColumn";
            this.PatientNameColumn.ReadOnly = true;
            // 
            // PatientIDColumn
            // 
            this.PatientIDColumn.DataPropertyName = "PatientID";
            resources.ApplyResources(this.PatientIDColumn, "PatientIDColumn");
            this.PatientIDColumn.Name = "PatientIDColumn";
            this.PatientIDColumn.ReadOnly = true;
            // 
            // StudyDateColumn
            // 
            this.StudyDateColumn.DataPropertyName = "Time";
            dataGridViewCellStyle1.Format = "g";
            dataGridViewCellStyle1.NullValue = null;
            this.StudyDateColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.StudyDateColumn.FillWeight = 75F;
            resources.ApplyResources(this.StudyDateColumn, "StudyDateColumn");
            this.StudyDateColumn.Name = "StudyDateColumn";
            this.StudyDateColumn.ReadOnly = true;
            // 
            // AccessionNumberColumn
            // 
            this.AccessionNumberColumn.DataPropertyName = "AccessionNumber";
            resources.ApplyResources(this.AccessionNumberColumn, "AccessionNumberColumn");
            this.AccessionNumberColumn.Name = "AccessionNumberColumn";
            this.AccessionNumberColumn.ReadOnly = true;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.DescriptionColumn, "DescriptionColumn");
            this.DescriptionColumn.Name = "DescriptionColumn";
            this.DescriptionColumn.ReadOnly = true;
            // 
            // ReferringPhysicianColumn
            // 
            this.ReferringPhysicianColumn.DataPropertyName = "ReferringPhysician";
            resources.ApplyResources(this.ReferringPhysicianColumn, "ReferringPhysicianColumn");
            this.ReferringPhysicianColumn.Name = "ReferringPhysicianColumn";
            this.ReferringPhysicianColumn.ReadOnly = true;
            // 
            // BirthDateColumn
            // 
            this.BirthDateColumn.DataPropertyName = "BirthDate";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.BirthDateColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.BirthDateColumn, "BirthDateColumn");
            this.BirthDateColumn.Name = "BirthDateColumn";
            this.BirthDateColumn.ReadOnly = true;
            // 
            // contextMenuStrip_Cell
            // 
            this.contextMenuStrip_Cell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteFromLocalDBToolStripMenuItem});
            this.contextMenuStrip_Cell.Name = "contextMenuStrip_Cell";
            resources.ApplyResources(this.contextMenuStrip_Cell, "contextMenuStrip_Cell");
            // 
            // deleteFromLocalDBToolStripMenuItem
            // 
            this.deleteFromLocalDBToolStripMenuItem.Name = "deleteFromLocalDBToolStripMenuItem";
            resources.ApplyResources(this.deleteFromLocalDBToolStripMenuItem, "deleteFromLocalDBToolStripMenuItem");
            this.deleteFromLocalDBToolStripMenuItem.Click += new System.EventHandler(this.deleteFromLocalDBToolStripMenuItem_Click);
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_MainLabel});
            resources.ApplyResources(this.statusStrip_Main, "statusStrip_Main");
            this.statusStrip_Main.Name = "statusStrip_Main";
            // 
            // toolStripStatusLabel_MainLabel
            // 
            this.toolStripStatusLabel_MainLabel.Name = "toolStripStatusLabel_MainLabel";
            resources.ApplyResources(this.toolStripStatusLabel_MainLabel, "toolStripStatusLabel_MainLabel");
            // 
            // LocalDBForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip_Main);
            this.Controls.Add(this.dataGridView_Items);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "LocalDBForm";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel_SaveArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Items)).EndInit();
            this.contextMenuStrip_Cell.ResumeLayout(false);
            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_PatientName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_PatientID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel_SaveArea;
        private System.Windows.Forms.Label label_SaveArea;
        private System.Windows.Forms.DataGridView dataGridView_Items;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Cell;
        private System.Windows.Forms.ToolStripMenuItem deleteFromLocalDBToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_MainLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModalityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn InstanceCountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeriesNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PatientNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PatientIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StudyDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccessionNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReferringPhysicianColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BirthDateColumn;
    }
}
