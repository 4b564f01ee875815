namespace Welsario.Dicom.Windows
{
    partial class DicomDataSetTagControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DicomDataSetTagControl));
            this.chbx_ShowPrivate = new System.Windows.Forms.CheckBox();
            this.chbx_ExpandSequenceTags = new System.Windows.Forms.CheckBox();
            this.rbtn_all = new System.Windows.Forms.RadioButton();
            this.rbtn_preferredTags = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbx_tag = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbx_description = new System.Windows.Forms.TextBox();
            this.tmr_update = new System.Windows.Forms.Timer(this.components);
            this.dicomDataSetTagList = new Welsario.Dicom.Windows.DicomDataSetTagList();
            this.SuspendLayout();
            // 
            // chbx_ShowPrivate
            // 
            resources.ApplyResources(this.chbx_ShowPrivate, "chbx_ShowPrivate");
            this.chbx_ShowPrivate.Name = "chbx_ShowPrivate";
            this.chbx_ShowPrivate.UseVisualStyleBackColor = true;
            this.chbx_ShowPrivate.CheckedChanged += new System.EventHandler(this.userInputChanged);
            // 
            // chbx_ExpandSequenceTags
            // 
            resources.ApplyResources(this.chbx_ExpandSequenceTags, "chbx_ExpandSequenceTags");
            this.chbx_ExpandSequenceTags.Name = "chbx_ExpandSequenceTags";
            this.chbx_ExpandSequenceTags.UseVisualStyleBackColor = true;
            this.chbx_ExpandSequenceTags.CheckedChanged += new System.EventHandler(this.userInputChanged);
            // 
            // rbtn_all
            // 
            resources.ApplyResources(this.rbtn_all, "rbtn_all");
            this.rbtn_all.Checked = true;
            this.rbtn_all.Name = "rbtn_all";
            this.rbtn_all.TabStop = true;
            this.rbtn_all.UseVisualStyleBackColor = true;
            this.rbtn_all.CheckedChanged += new System.EventHandler(this.userInputChanged);
            // 
            // rbtn_preferredTags
            // 
            resources.ApplyResources(this.rbtn_preferredTags, "rbtn_preferredTags");
            this.rbtn_preferredTags.Name = "rbtn_preferredTags";
            this.rbtn_preferredTags.UseVisualStyleBackColor = true;
            this.rbtn_preferredTags.CheckedChanged += new System.EventHandler(this.userInputChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbx_tag
            // 
            resources.ApplyResources(this.tbx_tag, "tbx_tag");
            this.tbx_tag.Name = "tbx_tag";
            this.tbx_tag.TextChanged += new System.EventHandler(this.userInputChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbx_description
            // 
            resources.ApplyResources(this.tbx_description, "tbx_description");
            this.tbx_description.Name = "tbx_description";
            this.tbx_description.TextChanged += new System.EventHandler(this.userInputChanged);
            // 
            // tmr_update
            // 
            this.tmr_update.Interval = 300;
            this.tmr_update.Tick += new System.EventHandler(this.tmr_update_Tick);
            // 
            // dicomDataSetTagList
            // 
            resources.ApplyResources(this.dicomDataSetTagList, "dicomDataSetTagList");
            this.dicomDataSetTagList.DescriptionStartsWith = null;
            this.dicomDataSetTagList.DicomDataSet = null;
            this.dicomDataSetTagList.ExpandSequenceTags = false;
            this.dicomDataSetTagList.Name = "dicomDataSetTagList";
            this.dicomDataSetTagList.PreferredTags = new TagID[0];
            this.dicomDataSetTagList.ShowPreferredOnly = false;
            this.dicomDataSetTagList.ShowPrivateTags = false;
            this.dicomDataSetTagList.TagStartsWith = null;
            //
            // DicomDataSetTagControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbx_description);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbx_tag);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtn_preferredTags);
            this.Controls.Add(this.rbtn_all);
            this.Controls.Add(this.dicomDataSetTagList);
            this.Controls.Add(this.chbx_ExpandSequenceTags);
            this.Controls.Add(this.chbx_ShowPrivate);
            this.Name = "DicomDataSetTagControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbx_ShowPrivate;
        private System.Windows.Forms.CheckBox chbx_ExpandSequenceTags;
        private DicomDataSetTagList dicomDataSetTagList;
        private System.Windows.Forms.RadioButton rbtn_all;
        private System.Windows.Forms.RadioButton rbtn_preferredTags;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbx_tag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbx_description;
        private System.Windows.Forms.Timer tmr_update;
    }
}
