/*
 * A Windows Forms user control that edits connection settings: a server, a service name, a user, a
 * password and a security check box. Each public property reads and writes its input's text or
 * checked state directly, so the control holds no separate copy of the values. Every text or check
 * change raises PropertyChanged with the matching property name, which lets a host track edits.
 * SetConnectionInfo loads the inputs from a ConnectionInfo, and GetConnectionInfo copies them
 * back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace Welsario.DbConnection
{
	public class OracleNoTSNConnectionInfoControl : System.Windows.Forms.UserControl, INotifyPropertyChanged, IProviderConnectionInfoControl
	{
		private System.ComponentModel.IContainer components;
		private TextBox textBox_Password;
		private TextBox textBox_User;
		private Label label2;
		private GroupBox groupBox_Database;
		private TextBox textBox_ServiceName;
		private TextBox textBox_SqlServer;
		private Label label1;
		private CheckBox checkBox_WindowsSecurity;
		private Label label5;
		private Label label6;
		private ToolTip toolTip1;
		#region Constructor, Properties and others.
		public OracleNoTSNConnectionInfoControl()
		{
			InitializeComponent();
		}

	
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when a handler is attached; with no subscribers the call does
		/// nothing.
		/// </summary>
		protected void NotifyPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public string Server
		{
			get { return textBox_SqlServer.Text; }
			set { textBox_SqlServer.Text=value;}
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
		/// The getter always returns 15 and the setter discards its value, so a timeout given to
		/// SetConnectionInfo never comes back out of GetConnectionInfo.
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
		#region Event Handlers 
		private void textBox_SqlServer_TextChanged(object sender, System.EventArgs e)
		{
			NotifyPropertyChanged("Server");
		}

		private void textBox_ServiceName_TextChanged(object sender, System.EventArgs e)
		{
			NotifyPropertyChanged("Database");
		}

		private void textBox_User_TextChanged(object sender, System.EventArgs e)
		{
			NotifyPropertyChanged("User");
		}

		private void textBox_Password_TextChanged(object sender, System.EventArgs e)
		{
			NotifyPropertyChanged("Password");
		}

		/// <summary>
		/// Checking the box disables the user and password boxes, and unchecking enables them
		/// again. The boxes keep their text while disabled. This runs only when Checked actually
		/// changes value.
		/// </summary>
		private void checkBox_WindowsSecurity_CheckedChanged(object sender, System.EventArgs e)
		{
			bool isEnable = !this.checkBox_WindowsSecurity.Checked   ;
			this.textBox_User.Enabled     = isEnable;
			this.textBox_Password.Enabled = isEnable;

			NotifyPropertyChanged("UseWindowsSecurity");
		}
	
		#endregion
		#region IProviderConnectionInfoControl Members


		/// <summary>
		/// Fills the caller's object in place. When the check box is set, User and Password are
		/// written as empty strings whatever the boxes hold. For example, checked with user "app"
		/// yields User "".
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
		/// UseWindowsSecurity is assigned last, so its handler enables or disables the credential
		/// boxes after they have been filled. Each text assignment that changes a box also raises
		/// PropertyChanged.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OracleNoTSNConnectionInfoControl));
			this.textBox_Password = new System.Windows.Forms.TextBox();
			this.textBox_User = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox_Database = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_ServiceName = new System.Windows.Forms.TextBox();
			this.checkBox_WindowsSecurity = new System.Windows.Forms.CheckBox();
			this.textBox_SqlServer = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox_Database.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox_Password
			// 
			this.textBox_Password.AccessibleDescription = null;
			this.textBox_Password.AccessibleName = null;
			resources.ApplyResources(this.textBox_Password, "textBox_Password");
			this.textBox_Password.BackgroundImage = null;
			this.textBox_Password.Font = null;
			this.textBox_Password.Name = "textBox_Password";
			this.toolTip1.SetToolTip(this.textBox_Password, resources.GetString("textBox_Password.ToolTip"));
			this.textBox_Password.UseSystemPasswordChar = true;
			this.textBox_Password.TextChanged += new System.EventHandler(this.textBox_Password_TextChanged);
			// 
			// textBox_User
			// 
			this.textBox_User.AccessibleDescription = null;
			this.textBox_User.AccessibleName = null;
			resources.ApplyResources(this.textBox_User, "textBox_User");
			this.textBox_User.BackgroundImage = null;
			this.textBox_User.Font = null;
			this.textBox_User.Name = "textBox_User";
			this.toolTip1.SetToolTip(this.textBox_User, resources.GetString("textBox_User.ToolTip"));
			this.textBox_User.TextChanged += new System.EventHandler(this.textBox_User_TextChanged);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// groupBox_Database
			// 
			this.groupBox_Database.AccessibleDescription = null;
			this.groupBox_Database.AccessibleName = null;
			resources.ApplyResources(this.groupBox_Database, "groupBox_Database");
			this.groupBox_Database.BackgroundImage = null;
			this.groupBox_Database.Controls.Add(this.label5);
			this.groupBox_Database.Controls.Add(this.label6);
			this.groupBox_Database.Controls.Add(this.label2);
			this.groupBox_Database.Controls.Add(this.label1);
			this.groupBox_Database.Controls.Add(this.textBox_ServiceName);
			this.groupBox_Database.Controls.Add(this.textBox_Password);
			this.groupBox_Database.Controls.Add(this.textBox_User);
			this.groupBox_Database.Controls.Add(this.checkBox_WindowsSecurity);
			this.groupBox_Database.Controls.Add(this.textBox_SqlServer);
			this.groupBox_Database.Font = null;
			this.groupBox_Database.Name = "groupBox_Database";
			this.groupBox_Database.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox_Database, resources.GetString("groupBox_Database.ToolTip"));
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// textBox_ServiceName
			// 
			this.textBox_ServiceName.AccessibleDescription = null;
			this.textBox_ServiceName.AccessibleName = null;
			resources.ApplyResources(this.textBox_ServiceName, "textBox_ServiceName");
			this.textBox_ServiceName.BackgroundImage = null;
			this.textBox_ServiceName.Font = null;
			this.textBox_ServiceName.Name = "textBox_ServiceName";
			this.toolTip1.SetToolTip(this.textBox_ServiceName, resources.GetString("textBox_ServiceName.ToolTip"));
			this.textBox_ServiceName.TextChanged += new System.EventHandler(this.textBox_ServiceName_TextChanged);
			// 
			// checkBox_WindowsSecurity
			// 
			this.checkBox_WindowsSecurity.AccessibleDescription = null;
			this.checkBox_WindowsSecurity.AccessibleName = null;
			resources.ApplyResources(this.checkBox_WindowsSecurity, "checkBox_WindowsSecurity");
			this.checkBox_WindowsSecurity.BackgroundImage = null;
			this.checkBox_WindowsSecurity.Font = null;
			this.checkBox_WindowsSecurity.Name = "checkBox_WindowsSecurity";
			this.toolTip1.SetToolTip(this.checkBox_WindowsSecurity, resources.GetString("checkBox_WindowsSecurity.ToolTip"));
			this.checkBox_WindowsSecurity.UseVisualStyleBackColor = true;
			this.checkBox_WindowsSecurity.CheckedChanged += new System.EventHandler(this.checkBox_WindowsSecurity_CheckedChanged);
			// 
			// textBox_SqlServer
			// 
			this.textBox_SqlServer.AccessibleDescription = null;
			this.textBox_SqlServer.AccessibleName = null;
			resources.ApplyResources(this.textBox_SqlServer, "textBox_SqlServer");
			this.textBox_SqlServer.BackgroundImage = null;
			this.textBox_SqlServer.Font = null;
			this.textBox_SqlServer.Name = "textBox_SqlServer";
			this.toolTip1.SetToolTip(this.textBox_SqlServer, resources.GetString("textBox_SqlServer.ToolTip"));
			this.textBox_SqlServer.TextChanged += new System.EventHandler(this.textBox_SqlServer_TextChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// OracleNoTSNConnectionInfoControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox_Database);
			this.Font = null;
			this.Name = "OracleNoTSNConnectionInfoControl";
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox_Database.ResumeLayout(false);
			this.groupBox_Database.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
