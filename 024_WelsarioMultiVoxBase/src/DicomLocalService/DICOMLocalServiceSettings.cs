/*
 * A settings panel that loads the local DICOM service's port, AE title and bind address from the
 * shared SerializableSettings<DICOMLocalSettings> instance into its controls and writes them back
 * when CommitChanges is called. Its test button binds and listens on the entered address and port
 * to show whether they can be used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.DicomLocalService
{
    public class DICOMLocalServiceSettings : UserControl, ICommitableControl
    {
        private IContainer components;
        private Label label1;
        private NumericUpDown numericUpDown_Port;
        private Label label2;
        private TextBox textBox_AETITLE;
        private Button button_TestPort;
        private Label label3;
        private TextBox textBox_AddressBinding;

        public DICOMLocalServiceSettings()
        {
            InitializeComponent();
            // InitializeComponent must run first because it sets the 1..65535 range; a stored port
            // outside that range makes this assignment throw.
            numericUpDown_Port.Value = SerializableSettings<DICOMLocalSettings>.Instance.Port;
            textBox_AETITLE.Text = SerializableSettings<DICOMLocalSettings>.Instance.AETITLE;
            textBox_AddressBinding.Text = SerializableSettings<DICOMLocalSettings>.Instance.AddressBinding;
        }
        #region ICommitableControl Members

        public void CommitChanges()
        {
            IPEndPoint endpoint;
            try
            {
                // The address is parsed only to check it, so unparsable text is replaced before it
                // can be saved.
                endpoint = new IPEndPoint(IPAddress.Parse(textBox_AddressBinding.Text), (int)(numericUpDown_Port.Value));
            }
            catch
            {
                MessageBox.Show(this, "IP parse exception. Binding reset to 0.0.0.0", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_AddressBinding.Text = "0.0.0.0";
            }

            SerializableSettings<DICOMLocalSettings>.Instance.AddressBinding = textBox_AddressBinding.Text;
            SerializableSettings<DICOMLocalSettings>.Instance.AETITLE = textBox_AETITLE.Text;
            // The control's range keeps this cast between 1 and 65535.
            SerializableSettings<DICOMLocalSettings>.Instance.Port = (int)(numericUpDown_Port.Value);
        
        }

        #endregion

        private void button_TestPort_Click(object sender, EventArgs e)
        {
            // The using block closes the socket on every exit, including the early return, so the
            // port is released after the test.
            using (Socket m_ConnectSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                IPEndPoint endpoint;
                try
                {
                    endpoint = new IPEndPoint(IPAddress.Parse(textBox_AddressBinding.Text), (int)(numericUpDown_Port.Value));
                }
                catch
                {
                    MessageBox.Show(this, "IP parse exception", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // Bind fails if the address is not local or the port is already taken, and the
                    // error message receives the port and then the address.
                    m_ConnectSocket.Bind(endpoint);
                    m_ConnectSocket.Listen(10);
                    MessageBox.Show(this, "OK. TCP PORT:" + (int)(numericUpDown_Port.Value));
                }
                catch 
                {
                    MessageBox.Show(this, string.Format(Properties.Resources.String_TCPPortCheckFailed, 
                        (int)(numericUpDown_Port.Value), textBox_AddressBinding.Text), "MultiVox", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
              
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DICOMLocalServiceSettings));
            this.label1 = new Label();
            this.numericUpDown_Port = new NumericUpDown();
            this.label2 = new Label();
            this.textBox_AETITLE = new TextBox();
            this.button_TestPort = new Button();
            this.label3 = new Label();
            this.textBox_AddressBinding = new TextBox();
            ((ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.AccessibleDescription = null;
            this.numericUpDown_Port.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_Port, "numericUpDown_Port");
            this.numericUpDown_Port.Font = null;
            this.numericUpDown_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // textBox_AETITLE
            // 
            this.textBox_AETITLE.AccessibleDescription = null;
            this.textBox_AETITLE.AccessibleName = null;
            resources.ApplyResources(this.textBox_AETITLE, "textBox_AETITLE");
            this.textBox_AETITLE.BackgroundImage = null;
            this.textBox_AETITLE.Font = null;
            this.textBox_AETITLE.Name = "textBox_AETITLE";
            // 
            // button_TestPort
            // 
            this.button_TestPort.AccessibleDescription = null;
            this.button_TestPort.AccessibleName = null;
            resources.ApplyResources(this.button_TestPort, "button_TestPort");
            this.button_TestPort.BackgroundImage = null;
            this.button_TestPort.Font = null;
            this.button_TestPort.Name = "button_TestPort";
            this.button_TestPort.UseVisualStyleBackColor = true;
            this.button_TestPort.Click += new EventHandler(this.button_TestPort_Click);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // textBox_AddressBinding
            // 
            this.textBox_AddressBinding.AccessibleDescription = null;
            this.textBox_AddressBinding.AccessibleName = null;
            resources.ApplyResources(this.textBox_AddressBinding, "textBox_AddressBinding");
            this.textBox_AddressBinding.BackgroundImage = null;
            this.textBox_AddressBinding.Font = null;
            this.textBox_AddressBinding.Name = "textBox_AddressBinding";
            // 
            // DICOMLocalServiceSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_TestPort);
            this.Controls.Add(this.textBox_AddressBinding);
            this.Controls.Add(this.textBox_AETITLE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown_Port);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Name = "DICOMLocalServiceSettings";
            ((ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
