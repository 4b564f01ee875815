namespace Welsario.DbConnection
{
    partial class CacheConnectionInfoControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CacheConnectionInfoControl));
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.textBox_User = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Database = new System.Windows.Forms.GroupBox();
            this.numericUpDown_ServerPort = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDown_ConnectionTimeout = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_ServiceName = new System.Windows.Forms.TextBox();
            this.textBox_SqlServer = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_Database.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConnectionTimeout)).BeginInit();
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
            // groupBox_Database
            // 
            resources.ApplyResources(this.groupBox_Database, "groupBox_Database");
            this.groupBox_Database.Controls.Add(this.numericUpDown_ServerPort);
            this.groupBox_Database.Controls.Add(this.label8);
            this.groupBox_Database.Controls.Add(this.numericUpDown_ConnectionTimeout);
            this.groupBox_Database.Controls.Add(this.label7);
            this.groupBox_Database.Controls.Add(this.label3);
            this.groupBox_Database.Controls.Add(this.label5);
            this.groupBox_Database.Controls.Add(this.label6);
            this.groupBox_Database.Controls.Add(this.label2);
            this.groupBox_Database.Controls.Add(this.label1);
            this.groupBox_Database.Controls.Add(this.textBox_ServiceName);
            this.groupBox_Database.Controls.Add(this.textBox_Password);
            this.groupBox_Database.Controls.Add(this.textBox_User);
            this.groupBox_Database.Controls.Add(this.textBox_SqlServer);
            this.groupBox_Database.Name = "groupBox_Database";
            this.groupBox_Database.TabStop = false;
            // 
            // numericUpDown_ServerPort
            // 
            resources.ApplyResources(this.numericUpDown_ServerPort, "numericUpDown_ServerPort");
            this.numericUpDown_ServerPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_ServerPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ServerPort.Name = "numericUpDown_ServerPort";
            this.numericUpDown_ServerPort.Value = new decimal(new int[] { 1972, 0, 0, 0 });
            this.numericUpDown_ServerPort.ValueChanged += new System.EventHandler(this.numericUpDown_ServerPort_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // numericUpDown_ConnectionTimeout
            // 
            this.numericUpDown_ConnectionTimeout.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.numericUpDown_ConnectionTimeout, "numericUpDown_ConnectionTimeout");
            this.numericUpDown_ConnectionTimeout.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDown_ConnectionTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ConnectionTimeout.Name = "numericUpDown_ConnectionTimeout";
            this.numericUpDown_ConnectionTimeout.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_ServiceName
            // 
            resources.ApplyResources(this.textBox_ServiceName, "textBox_ServiceName");
            this.textBox_ServiceName.Name = "textBox_ServiceName";
            this.toolTip1.SetToolTip(this.textBox_ServiceName, resources.GetString("textBox_ServiceName.ToolTip"));
            this.textBox_ServiceName.TextChanged += new System.EventHandler(this.textBox_ServiceName_TextChanged);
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
            // CacheConnectionInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Database);
            this.Name = "CacheConnectionInfoControl";
            this.groupBox_Database.ResumeLayout(false);
            this.groupBox_Database.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ServerPort)).EndInit();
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
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConnectionTimeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_ServerPort;
    }
}
