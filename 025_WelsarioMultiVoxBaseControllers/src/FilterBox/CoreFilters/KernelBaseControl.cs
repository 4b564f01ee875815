/*
 * Lets a user edit a KernelFilterBase: the constructor loads its kernel size and iteration count
 * into a drop-down and a counter, and their change handlers write each new choice straight back
 * into the filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public class KernelBaseControl : UserControl
    {
        private readonly KernelFilterBase filter;

        private IContainer components;
        private ComboBox comboBox_Kernel;
        private Label label1;
        private NumericUpDown numericUpDown_Iter;
        private Label label2;

        public KernelBaseControl(KernelFilterBase filter)
        {
            this.filter = filter;

            InitializeComponent();

            // Detached while the starting index is set, so loading the filter's kernel does not
            // write it back.
            comboBox_Kernel.SelectedValueChanged -= new EventHandler(comboBox_Kernel_SelectedValueChanged);
            // The counter allows 1 to 10, so an Iterrations value outside that range throws here.
            numericUpDown_Iter.Value = filter.Iterrations;

            // Any kernel other than K3_3 shows as the second item.
            if (filter.GKernel == Kernel.K3_3)
                comboBox_Kernel.SelectedIndex = 0;
            else
                comboBox_Kernel.SelectedIndex = 1;

            comboBox_Kernel.SelectedValueChanged += new EventHandler(comboBox_Kernel_SelectedValueChanged);
            
        }

        void comboBox_Kernel_SelectedValueChanged(object sender, EventArgs e)
        {
            // Matched against literal text, so resource items with different text leave GKernel
            // unchanged.
            if(comboBox_Kernel.SelectedItem.Equals("3x3"))
                filter.GKernel = Kernel.K3_3;
            if (comboBox_Kernel.SelectedItem.Equals("5x5"))
                filter.GKernel = Kernel.K5_5;
        }

        void numericUpDown_Iter_ValueChanged(object sender, EventArgs e)
        {
            filter.Iterrations = (int)numericUpDown_Iter.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KernelBaseControl));
            comboBox_Kernel = new ComboBox();
            label1 = new Label();
            numericUpDown_Iter = new NumericUpDown();
            label2 = new Label();
            ((ISupportInitialize)numericUpDown_Iter).BeginInit();
            SuspendLayout();

            comboBox_Kernel.AccessibleDescription = null;
            comboBox_Kernel.AccessibleName = null;
            resources.ApplyResources(comboBox_Kernel, "comboBox_Kernel");
            comboBox_Kernel.BackgroundImage = null;
            comboBox_Kernel.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Kernel.Font = null;
            comboBox_Kernel.FormattingEnabled = true;
            comboBox_Kernel.Items.AddRange(new object[] {
                resources.GetString("comboBox_Kernel.Items"),
                resources.GetString("comboBox_Kernel.Items1")});
            comboBox_Kernel.Name = "comboBox_Kernel";
            comboBox_Kernel.SelectedValueChanged += new EventHandler(comboBox_Kernel_SelectedValueChanged);

            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";

            numericUpDown_Iter.AccessibleDescription = null;
            numericUpDown_Iter.AccessibleName = null;
            resources.ApplyResources(numericUpDown_Iter, "numericUpDown_Iter");
            numericUpDown_Iter.Font = null;
            numericUpDown_Iter.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown_Iter.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_Iter.Name = "numericUpDown_Iter";
            numericUpDown_Iter.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_Iter.ValueChanged += new EventHandler(numericUpDown_Iter_ValueChanged);

            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.Font = null;
            label2.Name = "label2";

            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(label2);
            Controls.Add(numericUpDown_Iter);
            Controls.Add(label1);
            Controls.Add(comboBox_Kernel);
            Font = null;
            Name = "KernelBaseControl";
            ((ISupportInitialize)numericUpDown_Iter).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
