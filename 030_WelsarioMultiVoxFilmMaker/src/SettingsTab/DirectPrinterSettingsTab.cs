/*
 * A Windows Forms settings page that edits the direct DICOM printer list and two general values
 * held in the shared DirectDICOMPrinters settings instance. Selecting a printer in the printer
 * combo runs the CurrentPrinter setter, which loads that printer into the editor fields. Each
 * field's change handler then writes back into that same printer object, so edits take effect in
 * memory at once. Add and Delete replace the settings' Printers array and rebuild the combo
 * through UpdatePrintersCombo. CommitChanges saves the settings and RollbackChanges reloads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Dicom.Services.Printing;
using static Welsario.Dicom.Lib.BasicFilmBoxModule;

namespace Welsario.MultiVox.FilmMaker.SettingsTab
{
	/// <summary>
	/// Settings tab for configuring direct DICOM printers
	/// </summary>
	public class DirectPrinterSettingsTab : UserControl, Welsario.Windows.Forms.IRollbackableParamsPageControl
	{
#region UI
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Printers
		private GroupBox groupBox_Printer;
		private Button button_Delete;
		private Button button_Add;
		private ComboBox comboBox_Printer;
		#endregion

		#region Printer settings

		private GroupBox groupBox_PrinterSettings;
		private Label label_Model;
		private ComboBox comboBox_Model;
		private Label label_Address;
		private TextBox textBox_Address;
		private Label label_Port;
		private NumericUpDown numericUpDown_Port;
		private TextBox textBox_AETitle;
		private Label label_AETitle;

		#endregion
		private Label label_Magnification;
		private ComboBox comboBox_Magnification;
		private GroupBox groupBox_General;
		private TextBox textBox_MVOXAETitle;
		private Label label_MVOXAETitle;
		
#endregion
		/// <summary>
		/// Null when no model is selected; Printer is a value type, so it is read through a
		/// nullable.
		/// </summary>
		Printer? CurrentModel
		{
			get
			{
				return comboBox_Model.SelectedItem as Printer?;
			}
		}

		/// <summary>
		/// The setter loads the given printer into the editor fields, or resets them when null.
		/// </summary>
		Welsario.MultiVox.Info.DicomPrinter CurrentPrinter
		{
			get
			{
				return comboBox_Printer.SelectedItem as Welsario.MultiVox.Info.DicomPrinter;
			}
			set
			{
				// Assigning SelectedItem raises comboBox_Printer_SelectedIndexChanged, which calls
				// this setter again with the same item.
				comboBox_Printer.SelectedItem = value;
				// This reads the getter rather than value, so an item missing from the combo
				// leaves Delete and the parameter group disabled.
				button_Delete.Enabled = groupBox_PrinterSettings.Enabled = (CurrentPrinter != null);
				if (value != null)
				{
				    foreach (Printer? m in comboBox_Model.Items)
					{
					    // Selecting a model raises comboBox_Model_SelectedIndexChanged, which, when
					    // the model differs from this printer's, writes the model's Guid and a "DP: "
					    // name back into this printer and rebuilds the printer list.
					    if (m.Value.Guid == value.ModelGuid)
						{
						    comboBox_Model.SelectedItem = m;
						}
					}
					// These assignments raise the fields' change handlers, which write the same
					// values back into this printer.
					textBox_AETitle.Text = value.DirectInfo.AEtitle;
					textBox_Address.Text = value.DirectInfo.Address;
					numericUpDown_Port.Value = (decimal)value.DirectInfo.Port;
				}
				else
				{
					textBox_AETitle.Text = textBox_Address.Text = "";
					// With no printer selected, the change handlers skip their writes, so these
					// defaults are shown only.
					numericUpDown_Port.Value = 104;
				}
			}
		}

		public DirectPrinterSettingsTab()
		{
			this.InitializeComponent();
			// The models combo must be filled before the printers combo, because the
			// CurrentPrinter setter matches each printer's ModelGuid against its items.
			this.UpdateModelsCombo();
			this.UpdatePrintersCombo();
			this.InitMagnificationCombo();
			this.textBox_MVOXAETitle.Text = Framework.SerializableSettings<DirectDICOMPrinters>.Instance.MultiVoxAETitle;
		}
		private void InitMagnificationCombo()
		{
			this.comboBox_Magnification.Items.Clear();
			// The items are enum names as strings; comboBox_Magnification_SelectedIndexChanged
			// parses them back with Enum.Parse.
			foreach (string s in Enum.GetNames(typeof(MagnificationTypeEnum)))
			{
				this.comboBox_Magnification.Items.Add(s);
				// Selecting the stored value raises comboBox_Magnification_SelectedIndexChanged,
				// which writes the same value back.
				if (s == Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Magnification.ToString())
				{
					this.comboBox_Magnification.SelectedItem = s;
				}
			}
		}

		private void UpdateModelsCombo()
		{
			comboBox_Model.Items.Clear();
			foreach (Printer p in PrinterDictionary.Printers)
			{
				comboBox_Model.Items.Add(p);
			}
			// The first model is preselected so that a printer created by Add gets a model. At
			// construction no printer is selected yet, so the model handler changes nothing.
			if (comboBox_Model.Items.Count > 0)
			{
				comboBox_Model.SelectedItem = comboBox_Model.Items[0];
			}
		}

		/// <summary>
		/// Rebuilds the printer combo from the settings array and picks a selection. First choice
		/// is the printer whose Guid equals DICOMPrinterSettings.PrinterGuid, then the previous
		/// selection, then the first item, else null.
		/// </summary>
		private void UpdatePrintersCombo()
		{
			Welsario.MultiVox.Info.DicomPrinter oldSelection = CurrentPrinter;
			comboBox_Printer.Items.Clear();
			foreach (Welsario.MultiVox.Info.DicomPrinter p in Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Printers)
			{
				comboBox_Printer.Items.Add(p);
				if (Framework.SerializableSettings<DICOMPrinterSettings>.Instance.PrinterGuid == p.Guid)
				{
					this.CurrentPrinter = p;
				}
 			}
			// The previous selection is dropped if the settings array no longer holds it, as after
			// Delete.
			oldSelection = Array.IndexOf(Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Printers, oldSelection) < 0 ? null : oldSelection;
			if (comboBox_Printer.SelectedItem == null)
			{
				if (comboBox_Printer.Items.Count > 0)
				{
					this.CurrentPrinter = oldSelection ?? (Welsario.MultiVox.Info.DicomPrinter)comboBox_Printer.Items[0];
				}
				else
				{
					this.CurrentPrinter = null;
				}
			}
		}

		public void CommitChanges()
		{
			// Edits already live in the settings instance, so saving it is all that commit needs.
			Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Save();
		}

		public string DisplayName
		{
			get
			{
				return Welsario.MultiVox.FilmMaker.Properties.Resources.String_DICOMPrinters;
			}
		}

		private void button_Add_Click(object sender, EventArgs e)
		{
			Welsario.MultiVox.Info.DicomPrinter p = new Welsario.MultiVox.Info.DicomPrinter();
			p.Guid = Guid.NewGuid();
			p.ModelGuid = Guid.Empty;
			p.Name = "NEW PRINTER";
			p.DirectInfo = new Welsario.MultiVox.Info.DirectInfo();
			// With no model, the printer keeps an empty ModelGuid and the name "NEW PRINTER".
			p.DirectInfo.Address = "255.255.255.255";
			p.DirectInfo.Port = 104;
			if (CurrentModel != null)
			{
			    p.ModelGuid = CurrentModel.Value.Guid;
			    p.Name = "DP: " + CurrentModel.Value.Name;
			    // The AE title is the model name with spaces replaced by '^'; for example, "A B C"
			    // becomes "A^B^C".
			    p.DirectInfo.AEtitle = CurrentModel.Value.Name.Replace(' ', '^');
			}
			// The list is copied, extended and stored back as a new array, which
			// UpdatePrintersCombo then reads.
			List<Welsario.MultiVox.Info.DicomPrinter> ps = new List<Welsario.MultiVox.Info.DicomPrinter>(Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Printers);
			ps.Add(p);
			Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Printers = ps.ToArray();
			this.UpdatePrintersCombo();
			// Reselecting p makes the new printer current even when the rebuild chose the saved
			// default printer.
			this.CurrentPrinter = p;
		}

		private void comboBox_Model_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.CurrentPrinter != null)
			{
			    // The check skips printers whose stored model already matches, so reselecting a
			    // printer's own model keeps its name.
			    if (this.CurrentModel != null && this.CurrentPrinter.ModelGuid != this.CurrentModel.Value.Guid)
			    {
			        Welsario.MultiVox.Info.DicomPrinter p = this.CurrentPrinter;
			        this.CurrentPrinter.ModelGuid = this.CurrentModel.Value.Guid;
			        this.CurrentPrinter.Name = "DP: " + CurrentModel.Value.Name;
			        // The rebuild refreshes the renamed entry's text, and it may select another
			        // printer, so p is restored afterwards.
			        this.UpdatePrintersCombo();
			        this.CurrentPrinter = p;
			    }
			}
		}

		private void button_Delete_Click(object sender, EventArgs e)
		{
			Welsario.MultiVox.Info.DicomPrinter p = this.CurrentPrinter;
			if (p != null)
			{
				List<Welsario.MultiVox.Info.DicomPrinter> ps = new List<Welsario.MultiVox.Info.DicomPrinter>(Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Printers);
				// After removal, UpdatePrintersCombo falls back to the default printer or the
				// first item.
				ps.Remove(p);
				Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Printers = ps.ToArray();
				UpdatePrintersCombo();
			}
		}

		private void comboBox_Printer_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.CurrentPrinter = (Welsario.MultiVox.Info.DicomPrinter)comboBox_Printer.SelectedItem;
		}

		private void textBox_Address_TextChanged(object sender, EventArgs e)
		{
		    if (CurrentPrinter != null)
		    {
		        CurrentPrinter.DirectInfo.Address = textBox_Address.Text;
		    }
		}

		private void numericUpDown_Port_ValueChanged(object sender, EventArgs e)
		{
		    if (CurrentPrinter != null)
		    {
		        // The control's maximum is 65536, so this cast into Port accepts values from 0 to
		        // 65536.
		        CurrentPrinter.DirectInfo.Port = (uint)numericUpDown_Port.Value;
		    }
		}

		private void textBox_AETitle_TextChanged(object sender, EventArgs e)
		{
		    if (CurrentPrinter != null)
		    {
		        CurrentPrinter.DirectInfo.AEtitle = textBox_AETitle.Text;
		    }
		}

#region Rollback provider
		public void RollbackChanges()
		{
            // Reloading discards unsaved edits, the magnification included.
            Framework.SerializableSettings<DirectDICOMPrinters>.Load();
		}
#endregion

		private void comboBox_Magnification_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem is always one of the enum names added by InitMagnificationCombo.
			Framework.SerializableSettings<DirectDICOMPrinters>.Instance.Magnification = (MagnificationTypeEnum)Enum.Parse(typeof(MagnificationTypeEnum), (string)this.comboBox_Magnification.SelectedItem);
		}

		private void textBox_MVOXAETitle_TextChanged(object sender, EventArgs e)
		{
			// Written on every keystroke; the value persists only when CommitChanges saves.
			Framework.SerializableSettings<DirectDICOMPrinters>.Instance.MultiVoxAETitle = textBox_MVOXAETitle.Text;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.groupBox_Printer = new System.Windows.Forms.GroupBox();
			this.button_Delete = new System.Windows.Forms.Button();
			this.button_Add = new System.Windows.Forms.Button();
			this.comboBox_Printer = new System.Windows.Forms.ComboBox();
			this.groupBox_PrinterSettings = new System.Windows.Forms.GroupBox();
			this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
			this.label_Port = new System.Windows.Forms.Label();
			this.textBox_AETitle = new System.Windows.Forms.TextBox();
			this.textBox_Address = new System.Windows.Forms.TextBox();
			this.label_AETitle = new System.Windows.Forms.Label();
			this.label_Address = new System.Windows.Forms.Label();
			this.label_Model = new System.Windows.Forms.Label();
			this.comboBox_Model = new System.Windows.Forms.ComboBox();
			this.label_Magnification = new System.Windows.Forms.Label();
			this.comboBox_Magnification = new System.Windows.Forms.ComboBox();
			this.groupBox_General = new System.Windows.Forms.GroupBox();
			this.label_MVOXAETitle = new System.Windows.Forms.Label();
			this.textBox_MVOXAETitle = new System.Windows.Forms.TextBox();
			this.groupBox_Printer.SuspendLayout();
			this.groupBox_PrinterSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
			this.groupBox_General.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Printer
			// 
			this.groupBox_Printer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_Printer.Controls.Add(this.button_Delete);
			this.groupBox_Printer.Controls.Add(this.button_Add);
			this.groupBox_Printer.Controls.Add(this.comboBox_Printer);
			this.groupBox_Printer.Location = new System.Drawing.Point(3, 3);
			this.groupBox_Printer.Name = "groupBox_Printer";
			this.groupBox_Printer.Size = new System.Drawing.Size(470, 53);
			this.groupBox_Printer.TabIndex = 0;
			this.groupBox_Printer.TabStop = false;
			this.groupBox_Printer.Text = "Printer";
			// 
			// button_Delete
			// 
			this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Delete.Location = new System.Drawing.Point(398, 17);
			this.button_Delete.Name = "button_Delete";
			this.button_Delete.Size = new System.Drawing.Size(66, 23);
			this.button_Delete.TabIndex = 1;
			this.button_Delete.Text = "Delete";
			this.button_Delete.UseVisualStyleBackColor = true;
			this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
			// 
			// button_Add
			// 
			this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Add.Location = new System.Drawing.Point(326, 17);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(66, 23);
			this.button_Add.TabIndex = 1;
			this.button_Add.Text = "Add";
			this.button_Add.UseVisualStyleBackColor = true;
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// comboBox_Printer
			// 
			this.comboBox_Printer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_Printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Printer.FormattingEnabled = true;
			this.comboBox_Printer.Location = new System.Drawing.Point(6, 19);
			this.comboBox_Printer.Name = "comboBox_Printer";
			this.comboBox_Printer.Size = new System.Drawing.Size(314, 21);
			this.comboBox_Printer.TabIndex = 0;
			this.comboBox_Printer.SelectedIndexChanged += new System.EventHandler(this.comboBox_Printer_SelectedIndexChanged);
			// 
			// groupBox_PrinterSettings
			// 
			this.groupBox_PrinterSettings.Controls.Add(this.numericUpDown_Port);
			this.groupBox_PrinterSettings.Controls.Add(this.label_Port);
			this.groupBox_PrinterSettings.Controls.Add(this.textBox_AETitle);
			this.groupBox_PrinterSettings.Controls.Add(this.textBox_Address);
			this.groupBox_PrinterSettings.Controls.Add(this.label_AETitle);
			this.groupBox_PrinterSettings.Controls.Add(this.label_Address);
			this.groupBox_PrinterSettings.Controls.Add(this.label_Model);
			this.groupBox_PrinterSettings.Controls.Add(this.comboBox_Model);
			this.groupBox_PrinterSettings.Location = new System.Drawing.Point(3, 62);
			this.groupBox_PrinterSettings.Name = "groupBox_PrinterSettings";
			this.groupBox_PrinterSettings.Size = new System.Drawing.Size(278, 100);
			this.groupBox_PrinterSettings.TabIndex = 1;
			this.groupBox_PrinterSettings.TabStop = false;
			this.groupBox_PrinterSettings.Text = "Parameters";
			// 
			// numericUpDown_Port
			// 
			this.numericUpDown_Port.Location = new System.Drawing.Point(205, 45);
			this.numericUpDown_Port.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
			this.numericUpDown_Port.Name = "numericUpDown_Port";
			this.numericUpDown_Port.Size = new System.Drawing.Size(61, 20);
			this.numericUpDown_Port.TabIndex = 4;
			this.numericUpDown_Port.ValueChanged += new System.EventHandler(this.numericUpDown_Port_ValueChanged);
			// 
			// label_Port
			// 
			this.label_Port.AutoSize = true;
			this.label_Port.Location = new System.Drawing.Point(170, 47);
			this.label_Port.Name = "label_Port";
			this.label_Port.Size = new System.Drawing.Size(29, 13);
			this.label_Port.TabIndex = 3;
			this.label_Port.Text = "Port:";
			// 
			// textBox_AETitle
			// 
			this.textBox_AETitle.Location = new System.Drawing.Point(64, 70);
			this.textBox_AETitle.Name = "textBox_AETitle";
			this.textBox_AETitle.Size = new System.Drawing.Size(202, 20);
			this.textBox_AETitle.TabIndex = 2;
			this.textBox_AETitle.TextChanged += new System.EventHandler(this.textBox_AETitle_TextChanged);
			// 
			// textBox_Address
			// 
			this.textBox_Address.Location = new System.Drawing.Point(64, 44);
			this.textBox_Address.Name = "textBox_Address";
			this.textBox_Address.Size = new System.Drawing.Size(100, 20);
			this.textBox_Address.TabIndex = 2;
			this.textBox_Address.TextChanged += new System.EventHandler(this.textBox_Address_TextChanged);
			// 
			// label_AETitle
			// 
			this.label_AETitle.AutoSize = true;
			this.label_AETitle.Location = new System.Drawing.Point(6, 73);
			this.label_AETitle.Name = "label_AETitle";
			this.label_AETitle.Size = new System.Drawing.Size(44, 13);
			this.label_AETitle.TabIndex = 1;
			this.label_AETitle.Text = "AETitle:";
			// 
			// label_Address
			// 
			this.label_Address.AutoSize = true;
			this.label_Address.Location = new System.Drawing.Point(6, 47);
			this.label_Address.Name = "label_Address";
			this.label_Address.Size = new System.Drawing.Size(48, 13);
			this.label_Address.TabIndex = 1;
			this.label_Address.Text = "Address:";
			// 
			// label_Model
			// 
			this.label_Model.AutoSize = true;
			this.label_Model.Location = new System.Drawing.Point(6, 18);
			this.label_Model.Name = "label_Model";
			this.label_Model.Size = new System.Drawing.Size(39, 13);
			this.label_Model.TabIndex = 0;
			this.label_Model.Text = "Model:";
			// 
			// comboBox_Model
			// 
			this.comboBox_Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Model.FormattingEnabled = true;
			this.comboBox_Model.Location = new System.Drawing.Point(64, 15);
			this.comboBox_Model.Name = "comboBox_Model";
			this.comboBox_Model.Size = new System.Drawing.Size(202, 21);
			this.comboBox_Model.TabIndex = 0;
			this.comboBox_Model.SelectedIndexChanged += new System.EventHandler(this.comboBox_Model_SelectedIndexChanged);
			// 
			// label_Magnification
			// 
			this.label_Magnification.AutoSize = true;
			this.label_Magnification.Location = new System.Drawing.Point(7, 20);
			this.label_Magnification.Name = "label_Magnification";
			this.label_Magnification.Size = new System.Drawing.Size(47, 13);
			this.label_Magnification.TabIndex = 1;
			this.label_Magnification.Text = "Magnify:";
			// 
			// comboBox_Magnification
			// 
			this.comboBox_Magnification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_Magnification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Magnification.FormattingEnabled = true;
			this.comboBox_Magnification.Location = new System.Drawing.Point(64, 17);
			this.comboBox_Magnification.Name = "comboBox_Magnification";
			this.comboBox_Magnification.Size = new System.Drawing.Size(202, 21);
			this.comboBox_Magnification.TabIndex = 0;
			this.comboBox_Magnification.SelectedIndexChanged += new System.EventHandler(this.comboBox_Magnification_SelectedIndexChanged);
			// 
			// groupBox_General
			// 
			this.groupBox_General.Controls.Add(this.label_Magnification);
			this.groupBox_General.Controls.Add(this.comboBox_Magnification);
			this.groupBox_General.Controls.Add(this.textBox_MVOXAETitle);
			this.groupBox_General.Controls.Add(this.label_MVOXAETitle);
			this.groupBox_General.Location = new System.Drawing.Point(3, 168);
			this.groupBox_General.Name = "groupBox_General";
			this.groupBox_General.Size = new System.Drawing.Size(278, 75);
			this.groupBox_General.TabIndex = 2;
			this.groupBox_General.TabStop = false;
			this.groupBox_General.Text = "General";
			// 
			// label_MVOXAETitle
			// 
			this.label_MVOXAETitle.AutoSize = true;
			this.label_MVOXAETitle.Location = new System.Drawing.Point(6, 46);
			this.label_MVOXAETitle.Name = "label_MVOXAETitle";
			this.label_MVOXAETitle.Size = new System.Drawing.Size(87, 13);
			this.label_MVOXAETitle.TabIndex = 1;
			this.label_MVOXAETitle.Text = "MultiVox AETitle:";
			// 
			// textBox_MVOXAETitle
			// 
			this.textBox_MVOXAETitle.Location = new System.Drawing.Point(98, 43);
			this.textBox_MVOXAETitle.Name = "textBox_MVOXAETitle";
			this.textBox_MVOXAETitle.Size = new System.Drawing.Size(168, 20);
			this.textBox_MVOXAETitle.TabIndex = 2;
			this.textBox_MVOXAETitle.TextChanged += new System.EventHandler(this.textBox_MVOXAETitle_TextChanged);
			// 
			// DirectPrinterSettingsTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox_General);
			this.Controls.Add(this.groupBox_PrinterSettings);
			this.Controls.Add(this.groupBox_Printer);
			this.Name = "DirectPrinterSettingsTab";
			this.Size = new System.Drawing.Size(476, 249);
			this.groupBox_Printer.ResumeLayout(false);
			this.groupBox_PrinterSettings.ResumeLayout(false);
			this.groupBox_PrinterSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
			this.groupBox_General.ResumeLayout(false);
			this.groupBox_General.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
