namespace Welsario.DbConnection
{
    partial class RabbitMQConnectionInfoControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RabbitMQConnectionInfoControl));
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.textBox_User = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Database = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDown_ConnectionTimeout = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.linkLabel_VHostHelp = new System.Windows.Forms.LinkLabel();
            this.linkLabel_AccountHelp = new System.Windows.Forms.LinkLabel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_ServiceName = new System.Windows.Forms.TextBox();
            this.checkBox_SecurуСonnection = new System.Windows.Forms.CheckBox();
            this.textBox_SqlServer = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_Database.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConnectionTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_Password
            // 
            resources.ApplyResources(this.textBox_Password, "textBox_Password");
            this.textBox_Password.Name = "textBox_Password";
            this.toolTip1.SetToolTip(this.textBox_Password, resources.GetString("textBox_Password.ToolTip"));
            this.textBox_Password.UseSystemPasswordChar = true;
            this.textBox_Password.TextChanged += new System.EventHandler(this.textBox_Password_TextChanged);
            // 
            // textBox_User
            // 
            resources.ApplyResources(this.textBox_User, "textBox_User");
            this.textBox_User.Name = "textBox_User";
            this.toolTip1.SetToolTip(this.textBox_User, resources.GetString("textBox_User.ToolTip"));
            this.textBox_User.TextChanged += new System.EventHandler(this.textBox_User_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // groupBox_Database
            // 
            resources.ApplyResources(this.groupBox_Database, "groupBox_Database");
            this.groupBox_Database.Controls.Add(this.label8);
            this.groupBox_Database.Controls.Add(this.numericUpDown_ConnectionTimeout);
            this.groupBox_Database.Controls.Add(this.label7);
            this.groupBox_Database.Controls.Add(this.linkLabel_VHostHelp);
            this.groupBox_Database.Controls.Add(this.linkLabel_AccountHelp);
            this.groupBox_Database.Controls.Add(this.checkBox1);
            this.groupBox_Database.Controls.Add(this.label5);
            this.groupBox_Database.Controls.Add(this.label6);
            this.groupBox_Database.Controls.Add(this.label2);
            this.groupBox_Database.Controls.Add(this.label1);
            this.groupBox_Database.Controls.Add(this.textBox_ServiceName);
            this.groupBox_Database.Controls.Add(this.textBox_Password);
            this.groupBox_Database.Controls.Add(this.textBox_User);
            this.groupBox_Database.Controls.Add(this.checkBox_SecurуСonnection);
            this.groupBox_Database.Controls.Add(this.textBox_SqlServer);
            this.groupBox_Database.Name = "groupBox_Database";
            this.groupBox_Database.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox_Database, resources.GetString("groupBox_Database.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // numericUpDown_ConnectionTimeout
            // 
            resources.ApplyResources(this.numericUpDown_ConnectionTimeout, "numericUpDown_ConnectionTimeout");
            this.numericUpDown_ConnectionTimeout.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_ConnectionTimeout.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDown_ConnectionTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ConnectionTimeout.Name = "numericUpDown_ConnectionTimeout";
            this.toolTip1.SetToolTip(this.numericUpDown_ConnectionTimeout, resources.GetString("numericUpDown_ConnectionTimeout.ToolTip"));
            this.numericUpDown_ConnectionTimeout.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // linkLabel_VHostHelp
            // 
            resources.ApplyResources(this.linkLabel_VHostHelp, "linkLabel_VHostHelp");
            this.linkLabel_VHostHelp.Name = "linkLabel_VHostHelp";
            this.linkLabel_VHostHelp.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLabel_VHostHelp, resources.GetString("linkLabel_VHostHelp.ToolTip"));
            this.linkLabel_VHostHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_VHostHelp_LinkClicked);
            // 
            // linkLabel_AccountHelp
            // 
            resources.ApplyResources(this.linkLabel_AccountHelp, "linkLabel_AccountHelp");
            this.linkLabel_AccountHelp.Name = "linkLabel_AccountHelp";
            this.linkLabel_AccountHelp.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLabel_AccountHelp, resources.GetString("linkLabel_AccountHelp.ToolTip"));
            this.linkLabel_AccountHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_AccountHelp_LinkClicked);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.toolTip1.SetToolTip(this.checkBox1, resources.GetString("checkBox1.ToolTip"));
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // textBox_ServiceName
            // 
            resources.ApplyResources(this.textBox_ServiceName, "textBox_ServiceName");
            this.textBox_ServiceName.Name = "textBox_ServiceName";
            this.toolTip1.SetToolTip(this.textBox_ServiceName, resources.GetString("textBox_ServiceName.ToolTip"));
            this.textBox_ServiceName.TextChanged += new System.EventHandler(this.textBox_ServiceName_TextChanged);
            // 
            // checkBox_SecurуСonnection
            // 
            resources.ApplyResources(this.checkBox_SecurуСonnection, "checkBox_SecurуСonnection");
            this.checkBox_SecurуСonnection.Name = "checkBox_SecurуСonnection";
            this.toolTip1.SetToolTip(this.checkBox_SecurуСonnection, resources.GetString("checkBox_SecurуСonnection.ToolTip"));
            this.checkBox_SecurуСonnection.UseVisualStyleBackColor = true;
            this.checkBox_SecurуСonnection.CheckedChanged += new System.EventHandler(this.checkBox_WindowsSecurity_CheckedChanged);
            // 
            // textBox_SqlServer
            // 
            resources.ApplyResources(this.textBox_SqlServer, "textBox_SqlServer");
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
            // RabbitMQConnectionInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Database);
            this.Name = "RabbitMQConnectionInfoControl";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.groupBox_Database.ResumeLayout(false);
            this.groupBox_Database.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConnectionTimeout)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.TextBox textBox_User;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox_Database;
        private System.Windows.Forms.TextBox textBox_ServiceName;
        private System.Windows.Forms.TextBox textBox_SqlServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_SecurуСonnection;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.LinkLabel linkLabel_VHostHelp;
        private System.Windows.Forms.LinkLabel linkLabel_AccountHelp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConnectionTimeout;
        private System.Windows.Forms.Label label7;
    }
}
