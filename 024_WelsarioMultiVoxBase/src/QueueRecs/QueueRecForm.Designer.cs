namespace Welsario.MultiVox.Base.QueueRecs
{
	partial class QueueRecForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueueRecForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label_Departments = new System.Windows.Forms.Label();
			this.comboBox_Departments = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_Rooms = new System.Windows.Forms.ComboBox();
			this.button_Ok = new System.Windows.Forms.Button();
			this.dataGridView_Exams = new System.Windows.Forms.DataGridView();
			this.DateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ShortNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CardColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StudyNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox_Modality = new System.Windows.Forms.ComboBox();
			this.button_Refresh = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Exams)).BeginInit();
			this.SuspendLayout();
			// 
			// label_Departments
			// 
			this.label_Departments.AccessibleDescription = null;
			this.label_Departments.AccessibleName = null;
			resources.ApplyResources(this.label_Departments, "label_Departments");
			this.label_Departments.Font = null;
			this.label_Departments.Name = "label_Departments";
			// 
			// comboBox_Departments
			// 
			this.comboBox_Departments.AccessibleDescription = null;
			this.comboBox_Departments.AccessibleName = null;
			resources.ApplyResources(this.comboBox_Departments, "comboBox_Departments");
			this.comboBox_Departments.BackgroundImage = null;
			this.comboBox_Departments.DisplayMember = "Name";
			this.comboBox_Departments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Departments.Font = null;
			this.comboBox_Departments.FormattingEnabled = true;
			this.comboBox_Departments.Name = "comboBox_Departments";
			this.comboBox_Departments.SelectedValueChanged += new System.EventHandler(this.comboBox_Departments_SelectedValueChanged);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// comboBox_Rooms
			// 
			this.comboBox_Rooms.AccessibleDescription = null;
			this.comboBox_Rooms.AccessibleName = null;
			resources.ApplyResources(this.comboBox_Rooms, "comboBox_Rooms");
			this.comboBox_Rooms.BackgroundImage = null;
			this.comboBox_Rooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Rooms.Font = null;
			this.comboBox_Rooms.FormattingEnabled = true;
			this.comboBox_Rooms.Name = "comboBox_Rooms";
			this.comboBox_Rooms.SelectedValueChanged += new System.EventHandler(this.comboBox_Rooms_SelectedValueChanged);
			// 
			// button_Ok
			// 
			this.button_Ok.AccessibleDescription = null;
			this.button_Ok.AccessibleName = null;
			resources.ApplyResources(this.button_Ok, "button_Ok");
			this.button_Ok.BackgroundImage = null;
			this.button_Ok.Font = null;
			this.button_Ok.Name = "button_Ok";
			this.button_Ok.UseVisualStyleBackColor = true;
			this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
			// 
			// dataGridView_Exams
			// 
			this.dataGridView_Exams.AccessibleDescription = null;
			this.dataGridView_Exams.AccessibleName = null;
			this.dataGridView_Exams.AllowUserToAddRows = false;
			this.dataGridView_Exams.AllowUserToDeleteRows = false;
			this.dataGridView_Exams.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dataGridView_Exams, "dataGridView_Exams");
			this.dataGridView_Exams.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView_Exams.BackgroundImage = null;
			this.dataGridView_Exams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Exams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.DateTimeColumn,
			this.ShortNameColumn,
			this.CardColumn,
			this.StudyNameColumn,
			this.StatusColumn});
			this.dataGridView_Exams.Font = null;
			this.dataGridView_Exams.Name = "dataGridView_Exams";
			this.dataGridView_Exams.ReadOnly = true;
			this.dataGridView_Exams.RowHeadersVisible = false;
			this.dataGridView_Exams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_Exams.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Exams_CellContentDoubleClick);
			this.dataGridView_Exams.SelectionChanged += new System.EventHandler(this.dataGridView_Exams_SelectionChanged);
			// 
			// DateTimeColumn
			// 
			this.DateTimeColumn.DataPropertyName = "DateTimeString";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.DateTimeColumn.DefaultCellStyle = dataGridViewCellStyle1;
			this.DateTimeColumn.FillWeight = 40F;
			resources.ApplyResources(this.DateTimeColumn, "DateTimeColumn");
			this.DateTimeColumn.Name = "DateTimeColumn";
			this.DateTimeColumn.ReadOnly = true;
			// 
			// ShortNameColumn
			// 
			this.ShortNameColumn.DataPropertyName = "PatientName";
			resources.ApplyResources(this.ShortNameColumn, "ShortNameColumn");
			this.ShortNameColumn.Name = "ShortNameColumn";
			this.ShortNameColumn.ReadOnly = true;
			// 
			// CardColumn
			// 
			this.CardColumn.DataPropertyName = "CardCode";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.CardColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.CardColumn.FillWeight = 60F;
			resources.ApplyResources(this.CardColumn, "CardColumn");
			this.CardColumn.Name = "CardColumn";
			this.CardColumn.ReadOnly = true;
			// 
			// StudyNameColumn
			// 
			this.StudyNameColumn.DataPropertyName = "StudyName";
			resources.ApplyResources(this.StudyNameColumn, "StudyNameColumn");
			this.StudyNameColumn.Name = "StudyNameColumn";
			this.StudyNameColumn.ReadOnly = true;
			// 
			// StatusColumn
			// 
			this.StatusColumn.DataPropertyName = "Status";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.StatusColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.StatusColumn.FillWeight = 60F;
			resources.ApplyResources(this.StatusColumn, "StatusColumn");
			this.StatusColumn.Name = "StatusColumn";
			this.StatusColumn.ReadOnly = true;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.AccessibleDescription = null;
			this.dateTimePicker.AccessibleName = null;
			resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
			this.dateTimePicker.BackgroundImage = null;
			this.dateTimePicker.CalendarFont = null;
			this.dateTimePicker.CustomFormat = null;
			this.dateTimePicker.Font = null;
			this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// comboBox_Modality
			// 
			this.comboBox_Modality.AccessibleDescription = null;
			this.comboBox_Modality.AccessibleName = null;
			resources.ApplyResources(this.comboBox_Modality, "comboBox_Modality");
			this.comboBox_Modality.BackgroundImage = null;
			this.comboBox_Modality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Modality.Font = null;
			this.comboBox_Modality.FormattingEnabled = true;
			this.comboBox_Modality.Name = "comboBox_Modality";
			this.comboBox_Modality.SelectedValueChanged += new System.EventHandler(this.comboBox_Modality_SelectedValueChanged);
			// 
			// button_Refresh
			// 
			this.button_Refresh.AccessibleDescription = null;
			this.button_Refresh.AccessibleName = null;
			resources.ApplyResources(this.button_Refresh, "button_Refresh");
			this.button_Refresh.BackgroundImage = null;
			this.button_Refresh.Font = null;
			this.button_Refresh.Name = "button_Refresh";
			this.button_Refresh.UseVisualStyleBackColor = true;
			this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
			// 
			// QueueRecForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.button_Refresh);
			this.Controls.Add(this.dateTimePicker);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dataGridView_Exams);
			this.Controls.Add(this.button_Ok);
			this.Controls.Add(this.comboBox_Modality);
			this.Controls.Add(this.comboBox_Rooms);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox_Departments);
			this.Controls.Add(this.label_Departments);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = null;
			this.Name = "QueueRecForm";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Exams)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label_Departments;
		private System.Windows.Forms.ComboBox comboBox_Departments;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox_Rooms;
		private System.Windows.Forms.Button button_Ok;
		private System.Windows.Forms.DataGridView dataGridView_Exams;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePicker;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox_Modality;
		private System.Windows.Forms.DataGridViewTextBoxColumn DateTimeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ShortNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn CardColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn StudyNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn StatusColumn;
		private System.Windows.Forms.Button button_Refresh;
	}
}
