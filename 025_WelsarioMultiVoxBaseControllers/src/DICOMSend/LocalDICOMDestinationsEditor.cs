/*
 * A Windows Forms dialog for viewing DICOM destinations and editing the local ones. The
 * constructor merges destinations from the RIS (when connected) with the locally stored ones into
 * one list that fills the combo box. Picking an item sets CurrentDestination, whose setter
 * refreshes the edit fields, and each field's TextChanged handler writes straight into the
 * selected object. New and Delete change LocalDICOMDestinations.Instance at once. OK saves that
 * instance, and any other close reloads it, which discards the edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.BaseControllers.DICOMSend
{
    public class LocalDICOMDestinationsEditor : Form
    {
        /// <summary>
        /// RIS destinations, shown read-only; an empty array when the RIS is not connected, so
        /// IsFromDB then matches nothing.
        /// </summary>
        DICOMDestination[] dbDestinations;
        DICOMDestination currentDestination;
        private IContainer components;
        private Button button_OK;
        private ComboBox comboBox_Destinations;
        private CheckBox checkBox_IsFromDB;
        private GroupBox groupBox_Destination;
        private Label label_Name;
        private TextBox textBox_Name;
        private TextBox textBox_Address;
        private Label label_Address;
        private MaskedTextBox maskedTextBox_Port;
        private Label label_Port;
        private TextBox textBox_AETitile;
        private Label label_AETitile;
        private Button button_New;
        private Button button_Delete;
        /// <summary>
        /// Setting null disables the edit group; either way the fields are refilled from the new
        /// value.
        /// </summary>
        DICOMDestination CurrentDestination
        {
            get { return currentDestination; }
            set
            {
                currentDestination = value;
                if (currentDestination == null)
                {
                    groupBox_Destination.Enabled = false;
                    UpdateFromCurrent();
                }
                else
                {
                    groupBox_Destination.Enabled = true;
                    UpdateFromCurrent();
                }
            }
        }
        /// <summary>
        /// Combined list behind the combo box, RIS entries first, then local ones; New and Delete
        /// keep it in step with the local store.
        /// </summary>
        List<DICOMDestination> destinations = new List<DICOMDestination>();
        public LocalDICOMDestinationsEditor()
        {
            if (RisConnector.RisConnected)
            {
                dbDestinations = RisInstance.Ris.DicomDestinations;
            }
            else
            {
                dbDestinations = new DICOMDestination[0];
            }
            destinations.AddRange(dbDestinations);
            destinations.AddRange(LocalDICOMDestinations.Instance.Destinations);
            // Controls must exist before UpdateComboBox fills and selects items.
            InitializeComponent();
            UpdateComboBox();
            FormClosed += new FormClosedEventHandler(LocalDICOMDestinationsEditor_FormClosed);
        }

        /// <summary>
        /// Edits were applied directly to the shared destination objects, so reloading is what
        /// undoes them on Cancel or close.
        /// </summary>
        void LocalDICOMDestinationsEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                LocalDICOMDestinations.Load();
            }
        }

        private void UpdateComboBox()
        {
            comboBox_Destinations.Items.Clear();
            foreach (var dest in destinations)
            {
                comboBox_Destinations.Items.Add(dest);
                // Reselects the last used destination by Guid; selecting fires
                // SelectedIndexChanged, which sets CurrentDestination.
                if (dest.Guid == LocalDICOMDestinations.Instance.LastDestination)
                {
                    comboBox_Destinations.SelectedItem = dest;
                }
            }
            // With no Guid match nothing is selected, so the fields are cleared and disabled
            // explicitly.
            if (comboBox_Destinations.SelectedItem == null)
            {
                CurrentDestination = null;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            LocalDICOMDestinations.Instance.Save();
        }

        private void comboBox_Destinations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing selection gives null, and LastDestination is then left unchanged.
            CurrentDestination = comboBox_Destinations.SelectedItem as DICOMDestination;
            if (CurrentDestination != null)
                LocalDICOMDestinations.Instance.LastDestination = CurrentDestination.Guid;
        }

        /// <summary>
        /// Setting each Text fires its TextChanged handler, which writes the same value back into
        /// the destination.
        /// </summary>
        private void UpdateFromCurrent()
        {
            if (CurrentDestination == null)
            {
                textBox_Address.Text = "";
                textBox_AETitile.Text = "";
                textBox_Name.Text = "";
                maskedTextBox_Port.Text = "";
                checkBox_IsFromDB.Checked = false;
                button_Delete.Enabled = false;
            }
            else
            {
                textBox_Name.Text = CurrentDestination.DisplayName;
                textBox_Address.Text = CurrentDestination.Server;
                textBox_AETitile.Text = CurrentDestination.AETitle;
                maskedTextBox_Port.Text = CurrentDestination.Port.ToString();
                checkBox_IsFromDB.Checked = IsFromDB(CurrentDestination);
                button_Delete.Enabled = !checkBox_IsFromDB.Checked;
            }
            // RIS entries are read-only: their fields and the Delete button are disabled, and a
            // null selection re-enables nothing because the group is disabled.
            textBox_Address.Enabled = textBox_AETitile.Enabled = textBox_Name.Enabled = maskedTextBox_Port.Enabled = !checkBox_IsFromDB.Checked;
        }

        /// <summary>
        /// Matches by Guid, so a RIS destination counts as from the database even if it is a
        /// different object.
        /// </summary>
        private bool IsFromDB(DICOMDestination CurrentDestination)
        {
            return Array.Find(dbDestinations, d => d.Guid == CurrentDestination.Guid) != null;    
        }

        private void button_New_Click(object sender, EventArgs e)
        {
            // The new entry gets placeholder text and a fresh Guid; Port keeps its default.
            DICOMDestination newDestination = new DICOMDestination();
            newDestination.Guid = Guid.NewGuid();
            newDestination.AETitle = "AETitle";
            newDestination.DisplayName = "Name";
            newDestination.Server = "address";
            LocalDICOMDestinations.Instance.Destinations = LocalDICOMDestinations.Instance.Destinations.Concat(new DICOMDestination[] {newDestination}).ToArray();
            destinations.Add(newDestination);
            UpdateComboBox();
            // Selecting it fills and enables the fields so it can be edited at once.
            comboBox_Destinations.SelectedItem = newDestination;
        }

        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            if (CurrentDestination != null)
            {
                CurrentDestination.DisplayName = textBox_Name.Text;
            }
        }

        private void textBox_AETitile_TextChanged(object sender, EventArgs e)
        {
            if (CurrentDestination != null)
            {
                CurrentDestination.AETitle = textBox_AETitile.Text;
            }
        }

        private void textBox_Address_TextChanged(object sender, EventArgs e)
        {
            if (CurrentDestination != null)
            {
                CurrentDestination.Server = textBox_Address.Text;
            }
        }

        private void maskedTextBox_Port_TextChanged(object sender, EventArgs e)
        {
            if (CurrentDestination != null)
            {
                Int32 port;
                // An empty or unparsable box stores 0; for example, clearing the port box sets
                // Port to 0.
                if (!Int32.TryParse(maskedTextBox_Port.Text, out port))
                {
                    port = 0;
                }
                CurrentDestination.Port = port;
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Removes the entry from the local store and the combined list; Delete is enabled only
            // for non-RIS entries.
            LocalDICOMDestinations.Instance.Destinations = LocalDICOMDestinations.Instance.Destinations.Except(new DICOMDestination[] { currentDestination }).ToArray();
            destinations.Remove(currentDestination);
            UpdateComboBox();
            // Falls back to the first remaining item, or to no selection when the list is empty.
            if (comboBox_Destinations.Items.Count > 0)
            {
                comboBox_Destinations.SelectedItem = comboBox_Destinations.Items[0] ;
            }
            else
            {
                comboBox_Destinations.SelectedItem = null;
            }
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their handlers; text, sizes and positions come from the
        /// form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LocalDICOMDestinationsEditor));
            button_OK = new Button();
            comboBox_Destinations = new ComboBox();
            checkBox_IsFromDB = new CheckBox();
            groupBox_Destination = new GroupBox();
            label_Port = new Label();
            maskedTextBox_Port = new MaskedTextBox();
            textBox_Address = new TextBox();
            label_Address = new Label();
            textBox_AETitile = new TextBox();
            label_AETitile = new Label();
            textBox_Name = new TextBox();
            label_Name = new Label();
            button_New = new Button();
            button_Delete = new Button();
            groupBox_Destination.SuspendLayout();
            SuspendLayout();
            // 
            // button_OK
            // 
            resources.ApplyResources(button_OK, "button_OK");
            button_OK.Name = "button_OK";
            button_OK.UseVisualStyleBackColor = true;
            button_OK.Click += new EventHandler(button_OK_Click);
            // 
            // comboBox_Destinations
            // 
            comboBox_Destinations.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Destinations.FormattingEnabled = true;
            resources.ApplyResources(comboBox_Destinations, "comboBox_Destinations");
            comboBox_Destinations.Name = "comboBox_Destinations";
            comboBox_Destinations.SelectedIndexChanged += new EventHandler(comboBox_Destinations_SelectedIndexChanged);
            // 
            // checkBox_IsFromDB
            // 
            resources.ApplyResources(checkBox_IsFromDB, "checkBox_IsFromDB");
            checkBox_IsFromDB.Name = "checkBox_IsFromDB";
            checkBox_IsFromDB.UseVisualStyleBackColor = true;
            // 
            // groupBox_Destination
            // 
            resources.ApplyResources(groupBox_Destination, "groupBox_Destination");
            groupBox_Destination.Controls.Add(label_Port);
            groupBox_Destination.Controls.Add(maskedTextBox_Port);
            groupBox_Destination.Controls.Add(textBox_Address);
            groupBox_Destination.Controls.Add(label_Address);
            groupBox_Destination.Controls.Add(textBox_AETitile);
            groupBox_Destination.Controls.Add(label_AETitile);
            groupBox_Destination.Controls.Add(textBox_Name);
            groupBox_Destination.Controls.Add(label_Name);
            groupBox_Destination.Controls.Add(checkBox_IsFromDB);
            groupBox_Destination.Name = "groupBox_Destination";
            groupBox_Destination.TabStop = false;
            // 
            // label_Port
            // 
            resources.ApplyResources(label_Port, "label_Port");
            label_Port.Name = "label_Port";
            // 
            // maskedTextBox_Port
            // 
            resources.ApplyResources(maskedTextBox_Port, "maskedTextBox_Port");
            maskedTextBox_Port.Name = "maskedTextBox_Port";
            maskedTextBox_Port.ValidatingType = typeof(int);
            maskedTextBox_Port.TextChanged += new EventHandler(maskedTextBox_Port_TextChanged);
            // 
            // textBox_Address
            // 
            resources.ApplyResources(textBox_Address, "textBox_Address");
            textBox_Address.Name = "textBox_Address";
            textBox_Address.TextChanged += new EventHandler(textBox_Address_TextChanged);
            // 
            // label_Address
            // 
            resources.ApplyResources(label_Address, "label_Address");
            label_Address.Name = "label_Address";
            // 
            // textBox_AETitile
            // 
            resources.ApplyResources(textBox_AETitile, "textBox_AETitile");
            textBox_AETitile.Name = "textBox_AETitile";
            textBox_AETitile.TextChanged += new EventHandler(textBox_AETitile_TextChanged);
            // 
            // label_AETitile
            // 
            resources.ApplyResources(label_AETitile, "label_AETitile");
            label_AETitile.Name = "label_AETitile";
            // 
            // textBox_Name
            // 
            resources.ApplyResources(textBox_Name, "textBox_Name");
            textBox_Name.Name = "textBox_Name";
            textBox_Name.TextChanged += new EventHandler(textBox_Name_TextChanged);
            // 
            // label_Name
            // 
            resources.ApplyResources(label_Name, "label_Name");
            label_Name.Name = "label_Name";
            // 
            // button_New
            // 
            resources.ApplyResources(button_New, "button_New");
            button_New.Name = "button_New";
            button_New.UseVisualStyleBackColor = true;
            button_New.Click += new EventHandler(button_New_Click);
            // 
            // button_Delete
            // 
            resources.ApplyResources(button_Delete, "button_Delete");
            button_Delete.Name = "button_Delete";
            button_Delete.UseVisualStyleBackColor = true;
            button_Delete.Click += new EventHandler(button_Delete_Click);
            // 
            // LocalDICOMDestinationsEditor
            // 
            AcceptButton = button_OK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(button_Delete);
            Controls.Add(button_New);
            Controls.Add(groupBox_Destination);
            Controls.Add(comboBox_Destinations);
            Controls.Add(button_OK);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "LocalDICOMDestinationsEditor";
            groupBox_Destination.ResumeLayout(false);
            groupBox_Destination.PerformLayout();
            ResumeLayout(false);
        }
    }
}
