using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.DICOMSend {
    partial class DICOMSendQueueForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DICOMSendQueueForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_Items = new System.Windows.Forms.DataGridView();
            this.button_RetryFailed = new System.Windows.Forms.Button();
            this.button_ClearFinished = new System.Windows.Forms.Button();
            this.Destination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SendState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FailExplonation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Items)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Items
            // 
            this.dataGridView_Items.AccessibleDescription = null;
            this.dataGridView_Items.AccessibleName = null;
            this.dataGridView_Items.AllowUserToAddRows = false;
            this.dataGridView_Items.AllowUserToDeleteRows = false;
            this.dataGridView_Items.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Items, "dataGridView_Items");
            this.dataGridView_Items.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Items.BackgroundImage = null;
            this.dataGridView_Items.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Items.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Destination,
            this.PatientName,
            this.StudyID,
            this.SendState,
            this.FailExplonation});
            this.dataGridView_Items.Font = null;
            this.dataGridView_Items.Name = "dataGridView_Items";
            this.dataGridView_Items.ReadOnly = true;
            this.dataGridView_Items.RowHeadersVisible = false;
            this.dataGridView_Items.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // button_RetryFailed
            // 
            this.button_RetryFailed.AccessibleDescription = null;
            this.button_RetryFailed.AccessibleName = null;
            resources.ApplyResources(this.button_RetryFailed, "button_RetryFailed");
            this.button_RetryFailed.BackgroundImage = null;
            this.button_RetryFailed.Font = null;
            this.button_RetryFailed.Name = "button_RetryFailed";
            this.button_RetryFailed.UseVisualStyleBackColor = true;
            this.button_RetryFailed.Click += new System.EventHandler(this.button_RetryFailed_Click);
            // 
            // button_ClearFinished
            // 
            this.button_ClearFinished.AccessibleDescription = null;
            this.button_ClearFinished.AccessibleName = null;
            resources.ApplyResources(this.button_ClearFinished, "button_ClearFinished");
            this.button_ClearFinished.BackgroundImage = null;
            this.button_ClearFinished.Font = null;
            this.button_ClearFinished.Name = "button_ClearFinished";
            this.button_ClearFinished.UseVisualStyleBackColor = true;
            this.button_ClearFinished.Click += new System.EventHandler(this.button_ClearFinished_Click);
            // 
            // Destination
            // 
            this.Destination.DataPropertyName = "Destination";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Destination.DefaultCellStyle = dataGridViewCellStyle1;
            this.Destination.FillWeight = 40F;
            resources.ApplyResources(this.Destination, "Destination");
            this.Destination.Name = "Destination";
            this.Destination.ReadOnly = true;
            // 
            // PatientName
            // 
            this.PatientName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PatientName.DataPropertyName = "PatientName";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PatientName.DefaultCellStyle = dataGridViewCellStyle2;
            this.PatientName.FillWeight = 75F;
            resources.ApplyResources(this.PatientName, "PatientName");
            this.PatientName.Name = "PatientName";
            this.PatientName.ReadOnly = true;
            // 
            // StudyID
            // 
            this.StudyID.DataPropertyName = "StudyID";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.StudyID.DefaultCellStyle = dataGridViewCellStyle3;
            this.StudyID.FillWeight = 65F;
            resources.ApplyResources(this.StudyID, "StudyID");
            this.StudyID.Name = "StudyID";
            this.StudyID.ReadOnly = true;
            // 
            // SendState
            // 
            this.SendState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SendState.DataPropertyName = "SendState";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SendState.DefaultCellStyle = dataGridViewCellStyle4;
            this.SendState.FillWeight = 50F;
            resources.ApplyResources(this.SendState, "SendState");
            this.SendState.Name = "SendState";
            this.SendState.ReadOnly = true;
            // 
            // FailExplonation
            // 
            this.FailExplonation.DataPropertyName = "FailDescription";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FailExplonation.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.FailExplonation, "FailExplonation");
            this.FailExplonation.Name = "FailExplonation";
            this.FailExplonation.ReadOnly = true;
            // 
            // DICOMSendQueueForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_ClearFinished);
            this.Controls.Add(this.button_RetryFailed);
            this.Controls.Add(this.dataGridView_Items);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = null;
            this.Name = "DICOMSendQueueForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Items)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView dataGridView_Items;
        private Button button_RetryFailed;
        private Button button_ClearFinished;
        private DataGridViewTextBoxColumn Destination;
        private DataGridViewTextBoxColumn PatientName;
        private DataGridViewTextBoxColumn StudyID;
        private DataGridViewTextBoxColumn SendState;
        private DataGridViewTextBoxColumn FailExplonation;
    }
}
