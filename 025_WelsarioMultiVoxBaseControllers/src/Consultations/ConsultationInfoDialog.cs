/*
 * Shows a consultation's theme, question, groups and users in a fixed tool-window dialog and
 * writes edits back to that same object. Setting the Consultation property fills both checked
 * lists from all consult groups and users, sorted by name. Each tick or untick changes the
 * consultation's Groups or Users at once. OK only copies the two text boxes and closes with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.Consultations
{
    public class ConsultationInfoDialog : Form
    {
        Consultation consultation;
        IContainer components;
        Button button_OK;
        Label label1;
        TextBox textBox_Theme;
        Label label2;
        TextBox textBox_Question;
        Label label4;
        CheckedListBox checkedListBox_UserGroups;
        Label label3;
        CheckedListBox checkedListBox_Users;

        /// <summary>
        /// The setter must run before the dialog is used, because the OK and ItemCheck handlers
        /// read the consultation field.
        /// </summary>
        public Consultation Consultation
        {
            get { return consultation; }
            set
            {
                consultation = value;
                UpdateFromConsultation();
            }
        }

        /// <summary>
        /// An item starts ticked when its ID matches one in the consultation, even if it is a
        /// different object with that ID.
        /// </summary>
        void UpdateFromConsultation()
        {
            var allUsers = RisInstance.Consult.GetConsultUsers();
            foreach (var group in
                RisInstance.Consult.GetConsultGroups().OrderBy(w => w.Name))
            {
                checkedListBox_UserGroups.Items.Add(group,
                    consultation.Groups.Select(w => w.ID).Contains(group.ID));
            }
            foreach (var user in
                allUsers.OrderBy(w => w.FullName))
            {
                checkedListBox_Users.Items.Add(user,
                    consultation.Users.Select(w => w.ID).Contains(user.ID));
            }
            textBox_Theme.Text = consultation.Theme;
            textBox_Question.Text = consultation.Question;
        }

        public ConsultationInfoDialog()
        {
            InitializeComponent();
            checkedListBox_UserGroups.DisplayMember = "Name";
            checkedListBox_Users.DisplayMember = "FullName";
        }

        /// <summary>
        /// Groups and users were already written by the ItemCheck handlers, so only the text fields
        /// are copied here.
        /// </summary>
        void button_OK_Click(object sender, EventArgs e)
        {
            consultation.Theme = textBox_Theme.Text;
            consultation.Question = textBox_Question.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// ItemCheck runs before the list updates its own state, so e.NewValue gives the new state.
        /// Union adds the group once and Except removes it, both by the group type's own equality,
        /// and each builds a new array.
        /// </summary>
        void checkedListBox_UserGroups_ItemCheck(object sender,
            ItemCheckEventArgs e)
        {
            var selectedItem = 
                (ConsultGroup)checkedListBox_UserGroups.Items[e.Index];
            if(e.NewValue == CheckState.Checked)
            {
                consultation.Groups = consultation.Groups.Union(
                    new[]{selectedItem}).ToArray();
            }
            else 
            {
                consultation.Groups = consultation.Groups.Except(
                    new[]{selectedItem}).ToArray();
            }
        }

        void checkedListBox_Users_ItemCheck(object sender,
            ItemCheckEventArgs e)
        {
            var selectedItem = 
                (ConsultUser)checkedListBox_Users.Items[e.Index];
            if(e.NewValue == CheckState.Checked)
            {
                consultation.Users = consultation.Users.Union(
                    new[]{selectedItem}).ToArray();
            }
            else 
            {
                consultation.Users = consultation.Users.Except(
                    new[]{selectedItem}).ToArray();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from the form's resources through ApplyResources.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsultationInfoDialog));
            button_OK = new Button();
            label1 = new Label();
            textBox_Theme = new TextBox();
            label2 = new Label();
            textBox_Question = new TextBox();
            label4 = new Label();
            checkedListBox_UserGroups = new CheckedListBox();
            label3 = new Label();
            checkedListBox_Users = new CheckedListBox();
            SuspendLayout();
            // 
            // button_OK
            // 
            button_OK.AccessibleDescription = null;
            button_OK.AccessibleName = null;
            resources.ApplyResources(button_OK, "button_OK");
            button_OK.BackgroundImage = null;
            button_OK.Font = null;
            button_OK.Name = "button_OK";
            button_OK.UseVisualStyleBackColor = true;
            button_OK.Click += button_OK_Click;
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            // 
            // textBox_Theme
            // 
            textBox_Theme.AccessibleDescription = null;
            textBox_Theme.AccessibleName = null;
            resources.ApplyResources(textBox_Theme, "textBox_Theme");
            textBox_Theme.BackgroundImage = null;
            textBox_Theme.Font = null;
            textBox_Theme.Name = "textBox_Theme";
            // 
            // label2
            // 
            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.Font = null;
            label2.Name = "label2";
            // 
            // textBox_Question
            // 
            textBox_Question.AccessibleDescription = null;
            textBox_Question.AccessibleName = null;
            resources.ApplyResources(textBox_Question, "textBox_Question");
            textBox_Question.BackgroundImage = null;
            textBox_Question.Font = null;
            textBox_Question.Name = "textBox_Question";
            // 
            // label4
            // 
            label4.AccessibleDescription = null;
            label4.AccessibleName = null;
            resources.ApplyResources(label4, "label4");
            label4.Font = null;
            label4.Name = "label4";
            // 
            // checkedListBox_UserGroups
            // 
            checkedListBox_UserGroups.AccessibleDescription = null;
            checkedListBox_UserGroups.AccessibleName = null;
            resources.ApplyResources(checkedListBox_UserGroups, "checkedListBox_UserGroups");
            checkedListBox_UserGroups.BackgroundImage = null;
            checkedListBox_UserGroups.Font = null;
            checkedListBox_UserGroups.FormattingEnabled = true;
            checkedListBox_UserGroups.Name = "checkedListBox_UserGroups";
            checkedListBox_UserGroups.ItemCheck += checkedListBox_UserGroups_ItemCheck;
            // 
            // label3
            // 
            label3.AccessibleDescription = null;
            label3.AccessibleName = null;
            resources.ApplyResources(label3, "label3");
            label3.Font = null;
            label3.Name = "label3";
            // 
            // checkedListBox_Users
            // 
            checkedListBox_Users.AccessibleDescription = null;
            checkedListBox_Users.AccessibleName = null;
            resources.ApplyResources(checkedListBox_Users, "checkedListBox_Users");
            checkedListBox_Users.BackgroundImage = null;
            checkedListBox_Users.Font = null;
            checkedListBox_Users.FormattingEnabled = true;
            checkedListBox_Users.Name = "checkedListBox_Users";
            checkedListBox_Users.ItemCheck += checkedListBox_Users_ItemCheck;
            // 
            // ConsultationInfoDialog
            // 
            AcceptButton = button_OK;
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(checkedListBox_Users);
            Controls.Add(label3);
            Controls.Add(checkedListBox_UserGroups);
            Controls.Add(label4);
            Controls.Add(textBox_Question);
            Controls.Add(label2);
            Controls.Add(textBox_Theme);
            Controls.Add(label1);
            Controls.Add(button_OK);
            Font = null;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = null;
            MaximizeBox = false;
            Name = "ConsultationInfoDialog";
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
