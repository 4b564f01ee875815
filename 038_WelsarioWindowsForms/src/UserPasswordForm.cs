/*
 * Modal dialog that asks for an account and a password. It has no control box, so it closes only
 * through its two buttons or Enter and Esc. Account is the raw text, while User and Domain split
 * that text on backslashes.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace Welsario.Windows.Forms
{
    public class UserPasswordForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label labelAccount;
        private Label labelPassword;
        private TextBox textBox_Account;
        private TextBox textBox_Password;
        private Button button_Verify;
        private Button button_ExitInstallation;

        public string Account
        {
            get
            {
                return this.textBox_Account.Text;
            }
            set
            {
                this.textBox_Account.Text = value;
            }
        }

        public string User
        {
            get
            {
                string result = this.textBox_Account.Text;

                string[] parts = this.textBox_Account.Text.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length == 2)
                {
                    result = parts[1];
                }

                return result;
            }
        }

        public string Domain
        {
            get
            {
                string result = "";

                string[] parts = this.textBox_Account.Text.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length == 2)
                {
                    result = parts[0];
                }

                return result;
            }
        }

        public string Password
        {
            get
            {
                return this.textBox_Password.Text;
            }
            set
            {
                this.textBox_Password.Text = value;
            }
        }

        public UserPasswordForm()
        {
            this.InitializeComponent();

            this.BringToFront();
        }

        private void button_Verify_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void button_ExitInstallation_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult property already closes with Cancel, and this handler
            // sets the same value.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPasswordForm));
            this.labelAccount = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBox_Account = new System.Windows.Forms.TextBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.button_Verify = new System.Windows.Forms.Button();
            this.button_ExitInstallation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAccount
            // 
            resources.ApplyResources(this.labelAccount, "labelAccount");
            this.labelAccount.Name = "labelAccount";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // textBox_Account
            // 
            resources.ApplyResources(this.textBox_Account, "textBox_Account");
            this.textBox_Account.Name = "textBox_Account";
            // 
            // textBox_Password
            // 
            resources.ApplyResources(this.textBox_Password, "textBox_Password");
            this.textBox_Password.Name = "textBox_Password";
            // 
            // button_Verify
            // 
            resources.ApplyResources(this.button_Verify, "button_Verify");
            this.button_Verify.Name = "button_Verify";
            this.button_Verify.UseVisualStyleBackColor = true;
            this.button_Verify.Click += new System.EventHandler(this.button_Verify_Click);
            // 
            // button_ExitInstallation
            // 
            this.button_ExitInstallation.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_ExitInstallation, "button_ExitInstallation");
            this.button_ExitInstallation.Name = "button_ExitInstallation";
            this.button_ExitInstallation.UseVisualStyleBackColor = true;
            this.button_ExitInstallation.Click += new System.EventHandler(this.button_ExitInstallation_Click);
            // 
            // UserPasswordForm
            // 
            this.AcceptButton = this.button_Verify;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_ExitInstallation;
            this.ControlBox = false;
            this.Controls.Add(this.button_ExitInstallation);
            this.Controls.Add(this.button_Verify);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.textBox_Account);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelAccount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "UserPasswordForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
