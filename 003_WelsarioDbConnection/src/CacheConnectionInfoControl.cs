/*
 * Keeps a set of text boxes and a port spinner in step with string properties, and raises
 * PropertyChanged under the matching property name whenever one of those controls changes.
 * SetConnectionInfo fills the controls from a ConnectionInfo and GetConnectionInfo reads them back
 * into one. Windows authentication is always reported as off, and the timeout is always reported
 * as 15.
 */
using System;

namespace Welsario.DbConnection
{
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// Элемент управления, формирующий информацию о подключении к серверу БД
    /// </summary>
    public partial class CacheConnectionInfoControl : UserControl, INotifyPropertyChanged, IProviderConnectionInfoControl
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached. The control handlers below
        /// pass the public property names "Server", "Database", "User", "Password" and
        /// "ServerPort".
        /// </summary>
        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public CacheConnectionInfoControl()
        {
            InitializeComponent();
        }

        public String Server
        {
            get { return textBox_SqlServer.Text; }
            set { textBox_SqlServer.Text = value; }
        }

        /// <summary>
        /// The port travels as the spinner's text, and GetConnectionInfo parses it back into an
        /// integer.
        /// </summary>
        public String ServerPort
        {
            get { return numericUpDown_ServerPort.Text; }
            set
            {
                int port = 0;
                // Text that is not an Int32 falls back to 1972: "abc" writes "1972", while "1980"
                // is written as given.
                if (!Int32.TryParse(value, out port))
                {
                    numericUpDown_ServerPort.Text = "1972";
                }
                else
                {
                    numericUpDown_ServerPort.Text = value;
                }
            }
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
        /// Always returns 15 and discards any value assigned to it, so GetConnectionInfo stores 15
        /// whatever the timeout spinner shows.
        /// </summary>
        public Int32 ConnectionTimeout
        {
            get { return 15; }
            set { return; }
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

        public void GetConnectionInfo(ConnectionInfo value)
        {
            value.SqlServer = this.Server;
            // Int32.Parse has no fallback like the setter's, so spinner text that is not an
            // integer throws a FormatException here.
            value.ServerPort = Int32.Parse(this.ServerPort);
            value.SqlDatabase = this.Database;
            value.ConnectionTimeout = this.ConnectionTimeout;
            // This control never offers Windows authentication, so the user and password are
            // always copied through.
            value.UseWindowsSecurity = false;
            value.User = this.User;
            value.Password = this.Password;
        }

        public void SetConnectionInfo(ConnectionInfo value)
        {
            this.Server = value.SqlServer;
            this.ServerPort = value.ServerPort.ToString();
            this.Database = value.SqlDatabase;
            this.ConnectionTimeout = value.ConnectionTimeout;
            this.User = value.User;
            this.Password = value.Password;
            // Assigns false instead of value.UseWindowsSecurity, so loading a ConnectionInfo never
            // brings up the message box in the setter below.
            this.UseWindowsSecurity = false;
        }

        /// <summary>
        /// Always reads false. Assigning true only shows a message box owned by this control and
        /// changes no state.
        /// </summary>
        public Boolean UseWindowsSecurity
        {
            get { return false; }
            set
            {
                if (value == true)
                {
                    MessageBox.Show(
                            this,
                            "Для провайдера Cache' не предусмотрен вариант аутентификации Windows");
                }
            }
        }

        private void numericUpDown_ServerPort_ValueChanged(object sender, EventArgs e)
        {
            this.NotifyPropertyChanged("ServerPort");
        }
    }
}
