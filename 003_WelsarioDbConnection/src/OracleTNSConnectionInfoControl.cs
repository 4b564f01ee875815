/*
 * A Windows Forms user control that edits connection settings without a server field, using a
 * service name, a user, a password and a security check box. Server always reads as an empty
 * string and ignores writes, so the service name box alone identifies the target. Text and check
 * changes raise PropertyChanged with the property name. SetConnectionInfo loads a ConnectionInfo
 * into the inputs, and GetConnectionInfo copies them back, blanking the credentials when the check
 * box is set. A link label opens a dialog with help text read from the control's resources.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace Welsario.DbConnection
{
	public class OracleTNSConnectionInfoControl : System.Windows.Forms.UserControl, INotifyPropertyChanged, IProviderConnectionInfoControl
	{
		private System.ComponentModel.IContainer components;
		private TextBox textBox_Password;
		private TextBox textBox_User;
		private Label label2;
		private Label label1;
		private Label label6;
		private GroupBox groupBox_Database;
		private TextBox textBox_ServiceName;
		private CheckBox checkBox_WindowsSecurity;
		private LinkLabel linkLabel_ServiceNameHelp;
		private ToolTip toolTip1;

		#region Constructor, Properties and others.
		public OracleTNSConnectionInfoControl()
		{
			InitializeComponent();
			// Overrides the TabStop = true set inside InitializeComponent, so Tab navigation skips
			// the help link. Placed before InitializeComponent, this line would be overwritten.
			this.linkLabel_ServiceNameHelp.TabStop = false;
		}

	
		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Always returns "" and drops assignments. An SqlServer passed to SetConnectionInfo is
		/// lost, and GetConnectionInfo always writes an empty SqlServer.
		/// </summary>
		public string Server
		{
			get { return ""; }
			set {}
		}
		public string Database
		{
			get { return textBox_ServiceName.Text; }
			set { textBox_ServiceName.Text = value; }
		}
		public string User
		{
			get { return textBox_User.Text; }
			set { textBox_User.Text = value; }
		}
		public string Password
		{
			get { return textBox_Password.Text; }
			set { textBox_Password.Text = value; }
		}
		/// <summary>
		/// Fixed at 15; assignments are discarded, so the timeout never round-trips.
		/// </summary>
		public int ConnectionTimeout
		{
			get
			{
				return 15;
			}
			set
			{
			}
		}

		public bool UseWindowsSecurity
		{
			get { return checkBox_WindowsSecurity.Checked; }
			set { checkBox_WindowsSecurity.Checked=value;}
		}
		#endregion
		#region Events Handlers

		private void textBox_ServiceName_TextChanged(object sender, System.EventArgs e)
		{
			this.NotifyPropertyChanged("Database");
		}

		private void textBox_User_TextChanged(object sender, System.EventArgs e)
		{
			this.NotifyPropertyChanged("User");
		}

		private void textBox_Password_TextChanged(object sender, System.EventArgs e)
		{
			this.NotifyPropertyChanged("Password");
		}

		/// <summary>
		/// Checking the box disables the user and password boxes, leaving their text in place, then
		/// notifies listeners. The handler fires only when the checked state changes.
		/// </summary>
		private void checkBox_WindowsSecurity_CheckedChanged(object sender, System.EventArgs e)
		{
			bool isEnable = !this.checkBox_WindowsSecurity.Checked   ;
			this.textBox_User.Enabled     = isEnable;
			this.textBox_Password.Enabled = isEnable;

			this.NotifyPropertyChanged("UseWindowsSecurity");
		}

		/// <summary>
		/// Creates a resource manager on each click and looks up the "textBox_ServiceName.Help"
		/// entry. If the entry is missing, GetString returns null and nothing is shown. Otherwise
		/// the text appears in a modal HelpForm owned by this control, which blocks until closed.
		/// </summary>
		private void linkLabel_ServiceNameHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Resources.ResourceManager rm=new System.ComponentModel.ComponentResourceManager(typeof(OracleTNSConnectionInfoControl));
			string helpstr = rm.GetString("textBox_ServiceName.Help"); 
            if (helpstr != null)
            {
                HelpForm helpForm = new HelpForm();
                helpForm.ContentText = helpstr;
                helpForm.ShowDialog(this);
            }
		}
		#endregion
		#region IProviderConnectionInfoControl Members


		/// <summary>
		/// Writes into the caller's object. With the check box set, User and Password become ""
		/// regardless of the boxes' contents.
		/// </summary>
		public void GetConnectionInfo(ConnectionInfo value)
		{
			value.SqlServer= this.Server;
			value.SqlDatabase=this.Database;
			value.ConnectionTimeout=this.ConnectionTimeout;
			value.UseWindowsSecurity=this.UseWindowsSecurity;

			value.User=this.UseWindowsSecurity?"":this.User;
			value.Password=this.UseWindowsSecurity?"":this.Password;
		}

		/// <summary>
		/// The Server assignment has no effect here. UseWindowsSecurity is set last so its handler
		/// adjusts the credential boxes after they are filled.
		/// </summary>
		public void SetConnectionInfo(ConnectionInfo value)
		{
			this.Server=value.SqlServer;
			this.Database = value.SqlDatabase;
			this.ConnectionTimeout = value.ConnectionTimeout;
			this.User= value.User;
			this.Password = value.Password;
			this.UseWindowsSecurity= value.UseWindowsSecurity;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OracleTNSConnectionInfoControl));
			this.textBox_Password = new System.Windows.Forms.TextBox();
			this.textBox_User = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox_Database = new System.Windows.Forms.GroupBox();
			this.linkLabel_ServiceNameHelp = new System.Windows.Forms.LinkLabel();
			this.checkBox_WindowsSecurity = new System.Windows.Forms.CheckBox();
			this.textBox_ServiceName = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox_Database.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox_Password
			// 
			resources.ApplyResources(this.textBox_Password, "textBox_Password");
			this.textBox_Password.Name = "textBox_Password";
			this.textBox_Password.UseSystemPasswordChar = true;
			this.textBox_Password.TextChanged += new System.EventHandler(this.textBox_Password_TextChanged);
			// 
			// textBox_User
			// 
			resources.ApplyResources(this.textBox_User, "textBox_User");
			this.textBox_User.Name = "textBox_User";
			this.textBox_User.TextChanged += new System.EventHandler(this.textBox_User_TextChanged);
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
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// groupBox_Database
			// 
			resources.ApplyResources(this.groupBox_Database, "groupBox_Database");
			this.groupBox_Database.Controls.Add(this.linkLabel_ServiceNameHelp);
			this.groupBox_Database.Controls.Add(this.checkBox_WindowsSecurity);
			this.groupBox_Database.Controls.Add(this.textBox_ServiceName);
			this.groupBox_Database.Controls.Add(this.textBox_Password);
			this.groupBox_Database.Controls.Add(this.textBox_User);
			this.groupBox_Database.Controls.Add(this.label2);
			this.groupBox_Database.Controls.Add(this.label1);
			this.groupBox_Database.Controls.Add(this.label6);
			this.groupBox_Database.Name = "groupBox_Database";
			this.groupBox_Database.TabStop = false;
			// 
			// linkLabel_ServiceNameHelp
			// 
			resources.ApplyResources(this.linkLabel_ServiceNameHelp, "linkLabel_ServiceNameHelp");
			this.linkLabel_ServiceNameHelp.Name = "linkLabel_ServiceNameHelp";
			this.linkLabel_ServiceNameHelp.TabStop = true;
			this.linkLabel_ServiceNameHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ServiceNameHelp_LinkClicked);
			// 
			// checkBox_WindowsSecurity
			// 
			resources.ApplyResources(this.checkBox_WindowsSecurity, "checkBox_WindowsSecurity");
			this.checkBox_WindowsSecurity.Name = "checkBox_WindowsSecurity";
			this.checkBox_WindowsSecurity.UseVisualStyleBackColor = true;
			this.checkBox_WindowsSecurity.CheckedChanged += new System.EventHandler(this.checkBox_WindowsSecurity_CheckedChanged);
			// 
			// textBox_ServiceName
			// 
			resources.ApplyResources(this.textBox_ServiceName, "textBox_ServiceName");
			this.textBox_ServiceName.Name = "textBox_ServiceName";
			this.toolTip1.SetToolTip(this.textBox_ServiceName, resources.GetString("textBox_ServiceName.ToolTip"));
			this.textBox_ServiceName.TextChanged += new System.EventHandler(this.textBox_ServiceName_TextChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// OracleTNSConnectionInfoControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox_Database);
			this.Name = "OracleTNSConnectionInfoControl";
			this.groupBox_Database.ResumeLayout(false);
			this.groupBox_Database.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
