namespace Welsario.MultiVox.Base.CallTreeDisplay.View {
    partial class DisplayGroups {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            splitContainer_Main = new System.Windows.Forms.SplitContainer();
            tableLayoutPanel_Top = new System.Windows.Forms.TableLayoutPanel();
            listBox_Methods = new System.Windows.Forms.ListBox();
            label_All = new System.Windows.Forms.Label();
            button_Reset = new System.Windows.Forms.Button();
            checkBox_AutoUpdate = new System.Windows.Forms.CheckBox();
            button_Update = new System.Windows.Forms.Button();
            tabControl_Details = new System.Windows.Forms.TabControl();
            tabPage_Stack = new System.Windows.Forms.TabPage();
            listBox_DetailsListBox = new System.Windows.Forms.ListBox();
            tabPage_Message = new System.Windows.Forms.TabPage();
            textBox_Message = new System.Windows.Forms.TextBox();
            splitContainer_Main.Panel1.SuspendLayout();
            splitContainer_Main.Panel2.SuspendLayout();
            splitContainer_Main.SuspendLayout();
            tableLayoutPanel_Top.SuspendLayout();
            tabControl_Details.SuspendLayout();
            tabPage_Stack.SuspendLayout();
            tabPage_Message.SuspendLayout();
            SuspendLayout();
            //
            // splitContainer_Main
            //
            splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer_Main.Location = new System.Drawing.Point(0, 0);
            splitContainer_Main.Name = "splitContainer_Main";
            splitContainer_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer_Main.Panel1.Controls.Add(tableLayoutPanel_Top);
            splitContainer_Main.Panel2.Controls.Add(tabControl_Details);
            splitContainer_Main.Size = new System.Drawing.Size(572, 445);
            splitContainer_Main.SplitterDistance = 190;
            splitContainer_Main.TabIndex = 0;
            //
            // tableLayoutPanel_Top
            //
            tableLayoutPanel_Top.ColumnCount = 6;
            tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel_Top.Controls.Add(listBox_Methods, 0, 1);
            tableLayoutPanel_Top.Controls.Add(label_All, 0, 2);
            tableLayoutPanel_Top.Controls.Add(button_Reset, 5, 2);
            tableLayoutPanel_Top.Controls.Add(checkBox_AutoUpdate, 3, 2);
            tableLayoutPanel_Top.Controls.Add(button_Update, 4, 2);
            tableLayoutPanel_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_Top.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel_Top.Name = "tableLayoutPanel_Top";
            tableLayoutPanel_Top.RowCount = 3;
            tableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel_Top.Size = new System.Drawing.Size(572, 190);
            tableLayoutPanel_Top.TabIndex = 0;
            //
            // listBox_Methods
            //
            tableLayoutPanel_Top.SetColumnSpan(listBox_Methods, 6);
            listBox_Methods.Dock = System.Windows.Forms.DockStyle.Fill;
            listBox_Methods.FormattingEnabled = true;
            listBox_Methods.Location = new System.Drawing.Point(3, 3);
            listBox_Methods.Name = "listBox_Methods";
            listBox_Methods.Size = new System.Drawing.Size(566, 147);
            listBox_Methods.TabIndex = 0;
            //
            // label_All
            //
            label_All.AutoSize = true;
            label_All.Dock = System.Windows.Forms.DockStyle.Fill;
            label_All.Location = new System.Drawing.Point(3, 160);
            label_All.Name = "label_All";
            label_All.Size = new System.Drawing.Size(94, 30);
            label_All.TabIndex = 1;
            label_All.Text = "label1";
            label_All.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // button_Reset
            //
            button_Reset.Dock = System.Windows.Forms.DockStyle.Fill;
            button_Reset.Location = new System.Drawing.Point(475, 163);
            button_Reset.Name = "button_Reset";
            button_Reset.Size = new System.Drawing.Size(94, 24);
            button_Reset.TabIndex = 2;
            button_Reset.Text = "Clear";
            button_Reset.UseVisualStyleBackColor = true;
            //
            // checkBox_AutoUpdate
            //
            checkBox_AutoUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            checkBox_AutoUpdate.Location = new System.Drawing.Point(275, 163);
            checkBox_AutoUpdate.Name = "checkBox_AutoUpdate";
            checkBox_AutoUpdate.Size = new System.Drawing.Size(94, 24);
            checkBox_AutoUpdate.TabIndex = 3;
            checkBox_AutoUpdate.Text = "Update auto";
            checkBox_AutoUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBox_AutoUpdate.UseVisualStyleBackColor = true;
            //
            // button_Update
            //
            button_Update.Dock = System.Windows.Forms.DockStyle.Fill;
            button_Update.Location = new System.Drawing.Point(375, 163);
            button_Update.Name = "button_Update";
            button_Update.Size = new System.Drawing.Size(94, 24);
            button_Update.TabIndex = 4;
            button_Update.Text = "Update";
            button_Update.UseVisualStyleBackColor = true;
            //
            // tabControl_Details
            //
            tabControl_Details.Controls.Add(tabPage_Stack);
            tabControl_Details.Controls.Add(tabPage_Message);
            tabControl_Details.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl_Details.Location = new System.Drawing.Point(0, 0);
            tabControl_Details.Name = "tabControl_Details";
            tabControl_Details.SelectedIndex = 0;
            tabControl_Details.Size = new System.Drawing.Size(572, 251);
            tabControl_Details.TabIndex = 2;
            //
            // tabPage_Stack
            //
            tabPage_Stack.Controls.Add(listBox_DetailsListBox);
            tabPage_Stack.Location = new System.Drawing.Point(4, 22);
            tabPage_Stack.Name = "tabPage_Stack";
            tabPage_Stack.Padding = new System.Windows.Forms.Padding(3);
            tabPage_Stack.Size = new System.Drawing.Size(564, 225);
            tabPage_Stack.TabIndex = 0;
            tabPage_Stack.Text = "Stack";
            tabPage_Stack.UseVisualStyleBackColor = true;
            //
            // listBox_DetailsListBox
            //
            listBox_DetailsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            listBox_DetailsListBox.FormattingEnabled = true;
            listBox_DetailsListBox.Location = new System.Drawing.Point(3, 3);
            listBox_DetailsListBox.Name = "listBox_DetailsListBox";
            listBox_DetailsListBox.Size = new System.Drawing.Size(558, 212);
            listBox_DetailsListBox.TabIndex = 0;
            //
            // tabPage_Message
            //
            tabPage_Message.Controls.Add(textBox_Message);
            tabPage_Message.Location = new System.Drawing.Point(4, 22);
            tabPage_Message.Name = "tabPage_Message";
            tabPage_Message.Padding = new System.Windows.Forms.Padding(3);
            tabPage_Message.Size = new System.Drawing.Size(564, 225);
            tabPage_Message.TabIndex = 1;
            tabPage_Message.Text = "Message";
            tabPage_Message.UseVisualStyleBackColor = true;
            //
            // textBox_Message
            //
            textBox_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_Message.Location = new System.Drawing.Point(3, 3);
            textBox_Message.Multiline = true;
            textBox_Message.Name = "textBox_Message";
            textBox_Message.ReadOnly = true;
            textBox_Message.Size = new System.Drawing.Size(558, 219);
            textBox_Message.TabIndex = 0;
            //
            // DisplayGroups
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainer_Main);
            Name = "DisplayGroups";
            Size = new System.Drawing.Size(572, 445);
            splitContainer_Main.Panel1.ResumeLayout(false);
            splitContainer_Main.Panel2.ResumeLayout(false);
            splitContainer_Main.ResumeLayout(false);
            tableLayoutPanel_Top.ResumeLayout(false);
            tableLayoutPanel_Top.PerformLayout();
            tabControl_Details.ResumeLayout(false);
            tabPage_Stack.ResumeLayout(false);
            tabPage_Message.ResumeLayout(false);
            tabPage_Message.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Top;
        private System.Windows.Forms.ListBox listBox_Methods;
        private System.Windows.Forms.ListBox listBox_DetailsListBox;
        private System.Windows.Forms.TabControl tabControl_Details;
        private System.Windows.Forms.TabPage tabPage_Stack;
        private System.Windows.Forms.TabPage tabPage_Message;
        private System.Windows.Forms.TextBox textBox_Message;
        private System.Windows.Forms.Label label_All;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.CheckBox checkBox_AutoUpdate;
        private System.Windows.Forms.Button button_Update;
    }
}
