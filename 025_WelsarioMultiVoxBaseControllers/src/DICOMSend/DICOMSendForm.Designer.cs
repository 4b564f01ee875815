namespace Welsario.MultiVox.BaseControllers.DICOMSend
{
	partial class DICOMSendForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DICOMSendForm));
			this.button_Send = new System.Windows.Forms.Button();
			this.groupBox_Study = new System.Windows.Forms.GroupBox();
			this.checkBox_StudyDate = new System.Windows.Forms.CheckBox();
			this.dateTimePicker_StudyDate = new System.Windows.Forms.DateTimePicker();
			this.textBox_Description = new System.Windows.Forms.TextBox();
			this.textBox_AccesNumber = new System.Windows.Forms.TextBox();
			this.label_Description = new System.Windows.Forms.Label();
			this.label_AccessNumber = new System.Windows.Forms.Label();
			this.textBox_StudyID = new System.Windows.Forms.TextBox();
			this.label_StudyID = new System.Windows.Forms.Label();
			this.label_StudyDate = new System.Windows.Forms.Label();
			this.groupBox_DICOMDestination = new System.Windows.Forms.GroupBox();
			this.label_FramesToSend = new System.Windows.Forms.Label();
			this.button_Edit = new System.Windows.Forms.Button();
			this.comboBox_Destinations = new System.Windows.Forms.ComboBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBox_Patient = new System.Windows.Forms.GroupBox();
			this.checkBox_BirthDate = new System.Windows.Forms.CheckBox();
			this.dateTimePicker_BirthDate = new System.Windows.Forms.DateTimePicker();
			this.textBox_PatientName = new System.Windows.Forms.TextBox();
			this.textBox_PatientID = new System.Windows.Forms.TextBox();
			this.label_BirthDate = new System.Windows.Forms.Label();
			this.label_PatientName = new System.Windows.Forms.Label();
			this.label_PatientID = new System.Windows.Forms.Label();
			this.groupBox_Exams = new System.Windows.Forms.GroupBox();
			this.listBox_Exams = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_CallingAetitle = new System.Windows.Forms.TextBox();
			this.button_WL = new System.Windows.Forms.Button();
			this.groupBox_Study.SuspendLayout();
			this.groupBox_DICOMDestination.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.groupBox_Patient.SuspendLayout();
			this.groupBox_Exams.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Send
			// 
			resources.ApplyResources(this.button_Send, "button_Send");
			this.button_Send.Name = "button_Send";
			this.button_Send.UseVisualStyleBackColor = true;
			this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
			// 
			// groupBox_Study
			// 
			resources.ApplyResources(this.groupBox_Study, "groupBox_Study");
			this.groupBox_Study.Controls.Add(this.checkBox_StudyDate);
			this.groupBox_Study.Controls.Add(this.dateTimePicker_StudyDate);
			this.groupBox_Study.Controls.Add(this.textBox_Description);
			this.groupBox_Study.Controls.Add(this.textBox_AccesNumber);
			this.groupBox_Study.Controls.Add(this.label_Description);
			this.groupBox_Study.Controls.Add(this.label_AccessNumber);
			this.groupBox_Study.Controls.Add(this.textBox_StudyID);
			this.groupBox_Study.Controls.Add(this.label_StudyID);
			this.groupBox_Study.Controls.Add(this.label_StudyDate);
			this.groupBox_Study.Name = "groupBox_Study";
			this.groupBox_Study.TabStop = false;
			// 
			// checkBox_StudyDate
			// 
			resources.ApplyResources(this.checkBox_StudyDate, "checkBox_StudyDate");
			this.checkBox_StudyDate.Name = "checkBox_StudyDate";
			this.checkBox_StudyDate.UseVisualStyleBackColor = true;
			this.checkBox_StudyDate.CheckedChanged += new System.EventHandler(this.checkBox_StudyDate_CheckedChanged);
			// 
			// dateTimePicker_StudyDate
			// 
			resources.ApplyResources(this.dateTimePicker_StudyDate, "dateTimePicker_StudyDate");
			this.dateTimePicker_StudyDate.Name = "dateTimePicker_StudyDate";
			this.dateTimePicker_StudyDate.ValueChanged += new System.EventHandler(this.dateTimePicker_StudyDate_ValueChanged);
			// 
			// textBox_Description
			// 
			resources.ApplyResources(this.textBox_Description, "textBox_Description");
			this.textBox_Description.Name = "textBox_Description";
			this.textBox_Description.TextChanged += new System.EventHandler(this.textBox_Description_TextChanged);
			// 
			// textBox_AccesNumber
			// 
			resources.ApplyResources(this.textBox_AccesNumber, "textBox_AccesNumber");
			this.textBox_AccesNumber.Name = "textBox_AccesNumber";
			this.textBox_AccesNumber.TextChanged += new System.EventHandler(this.textBox_AccesNumber_TextChanged);
			// 
			// label_Description
			// 
			resources.ApplyResources(this.label_Description, "label_Description");
			this.label_Description.Name = "label_Description";
			// 
			// label_AccessNumber
			// 
			resources.ApplyResources(this.label_AccessNumber, "label_AccessNumber");
			this.label_AccessNumber.Name = "label_AccessNumber";
			// 
			// textBox_StudyID
			// 
			resources.ApplyResources(this.textBox_StudyID, "textBox_StudyID");
			this.textBox_StudyID.Name = "textBox_StudyID";
			this.textBox_StudyID.TextChanged += new System.EventHandler(this.textBox_StudyID_TextChanged);
			// 
			// label_StudyID
			// 
			resources.ApplyResources(this.label_StudyID, "label_StudyID");
			this.label_StudyID.Name = "label_StudyID";
			// 
			// label_StudyDate
			// 
			resources.ApplyResources(this.label_StudyDate, "label_StudyDate");
			this.label_StudyDate.Name = "label_StudyDate";
			// 
			// groupBox_DICOMDestination
			// 
			resources.ApplyResources(this.groupBox_DICOMDestination, "groupBox_DICOMDestination");
			this.groupBox_DICOMDestination.Controls.Add(this.label_FramesToSend);
			this.groupBox_DICOMDestination.Controls.Add(this.button_Edit);
			this.groupBox_DICOMDestination.Controls.Add(this.comboBox_Destinations);
			this.groupBox_DICOMDestination.Name = "groupBox_DICOMDestination";
			this.groupBox_DICOMDestination.TabStop = false;
			// 
			// label_FramesToSend
			// 
			resources.ApplyResources(this.label_FramesToSend, "label_FramesToSend");
			this.label_FramesToSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.label_FramesToSend.Name = "label_FramesToSend";
			// 
			// button_Edit
			// 
			resources.ApplyResources(this.button_Edit, "button_Edit");
			this.button_Edit.Name = "button_Edit";
			this.button_Edit.UseVisualStyleBackColor = true;
			this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
			// 
			// comboBox_Destinations
			// 
			resources.ApplyResources(this.comboBox_Destinations, "comboBox_Destinations");
			this.comboBox_Destinations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Destinations.FormattingEnabled = true;
			this.comboBox_Destinations.Name = "comboBox_Destinations";
			this.comboBox_Destinations.SelectedIndexChanged += new System.EventHandler(this.comboBox_Destinations_SelectedIndexChanged);
			// 
			// statusStrip1
			// 
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel_Status});
			this.statusStrip1.Name = "statusStrip1";
			// 
			// toolStripStatusLabel_Status
			// 
			resources.ApplyResources(this.toolStripStatusLabel_Status, "toolStripStatusLabel_Status");
			this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
			// 
			// groupBox_Patient
			// 
			resources.ApplyResources(this.groupBox_Patient, "groupBox_Patient");
			this.groupBox_Patient.Controls.Add(this.checkBox_BirthDate);
			this.groupBox_Patient.Controls.Add(this.dateTimePicker_BirthDate);
			this.groupBox_Patient.Controls.Add(this.textBox_PatientName);
			this.groupBox_Patient.Controls.Add(this.textBox_PatientID);
			this.groupBox_Patient.Controls.Add(this.label_BirthDate);
			this.groupBox_Patient.Controls.Add(this.label_PatientName);
			this.groupBox_Patient.Controls.Add(this.label_PatientID);
			this.groupBox_Patient.Name = "groupBox_Patient";
			this.groupBox_Patient.TabStop = false;
			// 
			// checkBox_BirthDate
			// 
			resources.ApplyResources(this.checkBox_BirthDate, "checkBox_BirthDate");
			this.checkBox_BirthDate.Name = "checkBox_BirthDate";
			this.checkBox_BirthDate.UseVisualStyleBackColor = true;
			this.checkBox_BirthDate.CheckedChanged += new System.EventHandler(this.checkBox_BirthDate_CheckedChanged);
			// 
			// dateTimePicker_BirthDate
			// 
			resources.ApplyResources(this.dateTimePicker_BirthDate, "dateTimePicker_BirthDate");
			this.dateTimePicker_BirthDate.Name = "dateTimePicker_BirthDate";
			this.dateTimePicker_BirthDate.ValueChanged += new System.EventHandler(this.dateTimePicker_BirthDate_ValueChanged);
			// 
			// textBox_PatientName
			// 
			resources.ApplyResources(this.textBox_PatientName, "textBox_PatientName");
			this.textBox_PatientName.Name = "textBox_PatientName";
			this.textBox_PatientName.TextChanged += new System.EventHandler(this.textBox_PatientName_TextChanged);
			// 
			// textBox_PatientID
			// 
			resources.ApplyResources(this.textBox_PatientID, "textBox_PatientID");
			this.textBox_PatientID.Name = "textBox_PatientID";
			this.textBox_PatientID.TextChanged += new System.EventHandler(this.textBox_PatientID_TextChanged);
			// 
			// label_BirthDate
			// 
			resources.ApplyResources(this.label_BirthDate, "label_BirthDate");
			this.label_BirthDate.Name = "label_BirthDate";
			// 
			// label_PatientName
			// 
			resources.ApplyResources(this.label_PatientName, "label_PatientName");
			this.label_PatientName.Name = "label_PatientName";
			// 
			// label_PatientID
			// 
			resources.ApplyResources(this.label_PatientID, "label_PatientID");
			this.label_PatientID.Name = "label_PatientID";
			// 
			// groupBox_Exams
			// 
			resources.ApplyResources(this.groupBox_Exams, "groupBox_Exams");
			this.groupBox_Exams.Controls.Add(this.listBox_Exams);
			this.groupBox_Exams.Name = "groupBox_Exams";
			this.groupBox_Exams.TabStop = false;
			// 
			// listBox_Exams
			// 
			resources.ApplyResources(this.listBox_Exams, "listBox_Exams");
			this.listBox_Exams.FormattingEnabled = true;
			this.listBox_Exams.Name = "listBox_Exams";
			this.listBox_Exams.SelectedIndexChanged += new System.EventHandler(this.listBox_Exams_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBox_CallingAetitle
			// 
			resources.ApplyResources(this.textBox_CallingAetitle, "textBox_CallingAetitle");
			this.textBox_CallingAetitle.Name = "textBox_CallingAetitle";
			this.textBox_CallingAetitle.TextChanged += new System.EventHandler(this.textBox_CallingAetitle_TextChanged);
			// 
			// button_WL
			// 
			resources.ApplyResources(this.button_WL, "button_WL");
			this.button_WL.Name = "button_WL";
			this.button_WL.UseVisualStyleBackColor = true;
			this.button_WL.Click += new System.EventHandler(this.button_WL_Click);
			// 
			// DICOMSendForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button_WL);
			this.Controls.Add(this.textBox_CallingAetitle);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox_Exams);
			this.Controls.Add(this.groupBox_Patient);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBox_DICOMDestination);
			this.Controls.Add(this.groupBox_Study);
			this.Controls.Add(this.button_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "DICOMSendForm";
			this.ShowInTaskbar = false;
			this.groupBox_Study.ResumeLayout(false);
			this.groupBox_Study.PerformLayout();
			this.groupBox_DICOMDestination.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox_Patient.ResumeLayout(false);
			this.groupBox_Patient.PerformLayout();
			this.groupBox_Exams.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button button_Send;
		private System.Windows.Forms.GroupBox groupBox_Study;
		private System.Windows.Forms.GroupBox groupBox_DICOMDestination;
		private System.Windows.Forms.ComboBox comboBox_Destinations;
		private System.Windows.Forms.Button button_Edit;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Status;
		private System.Windows.Forms.GroupBox groupBox_Patient;
		private System.Windows.Forms.TextBox textBox_PatientID;
		private System.Windows.Forms.Label label_PatientID;
		private System.Windows.Forms.TextBox textBox_PatientName;
		private System.Windows.Forms.Label label_PatientName;
		private System.Windows.Forms.DateTimePicker dateTimePicker_BirthDate;
		private System.Windows.Forms.Label label_BirthDate;
		private System.Windows.Forms.TextBox textBox_StudyID;
		private System.Windows.Forms.Label label_StudyID;
		private System.Windows.Forms.DateTimePicker dateTimePicker_StudyDate;
		private System.Windows.Forms.TextBox textBox_AccesNumber;
		private System.Windows.Forms.Label label_AccessNumber;
		private System.Windows.Forms.Label label_StudyDate;
		private System.Windows.Forms.TextBox textBox_Description;
		private System.Windows.Forms.Label label_Description;
		private System.Windows.Forms.GroupBox groupBox_Exams;
		private System.Windows.Forms.ListBox listBox_Exams;
		private System.Windows.Forms.Label label_FramesToSend;
		private System.Windows.Forms.CheckBox checkBox_BirthDate;
		private System.Windows.Forms.CheckBox checkBox_StudyDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_CallingAetitle;
		private System.Windows.Forms.Button button_WL;
	}
}
