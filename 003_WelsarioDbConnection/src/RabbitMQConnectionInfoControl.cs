/*
 * Keeps server, database, user and password text boxes and one check box in step with properties,
 * and raises PropertyChanged when they change. SetConnectionInfo and GetConnectionInfo copy values
 * between the controls and a ConnectionInfo. The check box backs both UseWindowsSecurity and
 * SecureConnection. While it is checked, the credential boxes are disabled and GetConnectionInfo
 * writes empty credentials. Two help links load text from the control's resources and show it in a
 * modal HelpForm.
 */
using System;

namespace Welsario.DbConnection
{
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// Элемент управления, формирующий информацию о подключении к серверу БД
    /// </summary>
    public partial class RabbitMQConnectionInfoControl : UserControl, INotifyPropertyChanged, IProviderConnectionInfoControl
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached. Callers pass names that match the
        /// public properties.
        /// </summary>
        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public RabbitMQConnectionInfoControl()
        {
            InitializeComponent();
        }

        public String Server
        {
            get { return textBox_SqlServer.Text; }
            set { textBox_SqlServer.Text = value; }
        }

        public String Database
        {
            get { return textBox_ServiceName.Text; }
            set { textBox_ServiceName.Text = value; }
        }

        public String User
        {
            get { return textBox_User.Text; }
            set { textBox_User.Text = value; }
        }

        public String Password
        {
            get { return textBox_Password.Text; }
            set { textBox_Password.Text = value; }
        }

        /// <summary>
        /// Always returns 15 and drops any value assigned to it. The timeout spinner is never read.
        /// </summary>
        public Int32 ConnectionTimeout
        {
            get { return 15; }
            set { return; }
        }

        /// <summary>
        /// UseWindowsSecurity and SecureConnection read and write the same check box, so setting
        /// either one changes both. A real change of state fires
        /// checkBox_WindowsSecurity_CheckedChanged.
        /// </summary>
        public Boolean UseWindowsSecurity
        {
            get { return checkBox_SecurуСonnection.Checked; }
            set { checkBox_SecurуСonnection.Checked = value; }
        }

        public Boolean SecureConnection
        {
            get { return checkBox_SecurуСonnection.Checked; }
            set { checkBox_SecurуСonnection.Checked = value; }
        }

        private void textBox_SqlServer_TextChanged(object sender, EventArgs e)
        {
            this.NotifyPropertyChanged("Server");
        }

        private void textBox_ServiceName_TextChanged(object sender, EventArgs e)
        {
            this.NotifyPropertyChanged("Database");
        }

        private void textBox_User_TextChanged(object sender, EventArgs e)
        {
            this.NotifyPropertyChanged("User");
        }

        private void textBox_Password_TextChanged(object sender, EventArgs e)
        {
            this.NotifyPropertyChanged("Password");
        }

        /// <summary>
        /// Disables the user and password boxes while the box is checked and enables them again
        /// when it is cleared. The notification goes out only under the name UseWindowsSecurity,
        /// never SecureConnection.
        /// </summary>
        private void checkBox_WindowsSecurity_CheckedChanged(object sender, EventArgs e)
        {
            bool flag = this.checkBox_SecurуСonnection.Checked;
            this.textBox_User.Enabled = !flag;
            this.textBox_Password.Enabled = !flag;
            this.NotifyPropertyChanged("UseWindowsSecurity");
        }

        public void GetConnectionInfo(ConnectionInfo value)
        {
            value.SqlServer = this.Server;
            value.SqlDatabase = this.Database;
            value.ConnectionTimeout = this.ConnectionTimeout;
            value.UseWindowsSecurity = this.UseWindowsSecurity;
            // When the box is checked, both credentials become empty strings even if the text
            // boxes still hold text, as they do after SetConnectionInfo loads credentials with the
            // flag set.
            value.User = this.UseWindowsSecurity ? "" : this.User;
            value.Password = this.UseWindowsSecurity ? "" : this.Password;
        }

        public void SetConnectionInfo(ConnectionInfo value)
        {
            this.Server = value.SqlServer;
            this.Database = value.SqlDatabase;
            this.ConnectionTimeout = value.ConnectionTimeout;
            this.User = value.User;
            this.Password = value.Password;
            // This runs last, so the text boxes are filled while still enabled. Checking the box
            // afterwards disables them but leaves their text in place.
            this.UseWindowsSecurity = value.UseWindowsSecurity;
        }

        private void linkLabel_AccountHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Creates a new resource manager on each click. A missing key returns null, and the
            // click then does nothing.
            String strHelp = new ComponentResourceManager(typeof(RabbitMQConnectionInfoControl)).GetString("textBox_AccountHelp.Help");

            if (strHelp != null)
            {
                HelpForm formHelp = new HelpForm();
                formHelp.ContentText = strHelp;
                formHelp.ShowDialog(this);
            }
        }

        private void linkLabel_VHostHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the same lookup and dialog as the account link, but with its own resource key.
            String strHelp = new ComponentResourceManager(typeof(RabbitMQConnectionInfoControl)).GetString("textBox_VHostHelp.Help");

            if (strHelp != null)
            {
                HelpForm formHelp = new HelpForm();
                formHelp.ContentText = strHelp;
                formHelp.ShowDialog(this);
            }
        }
    }
}
