/*
 * A tabbed user control that edits one axis: Set(Axis) copies the axis's legend, major and minor
 * tick, tick label and line settings into child controls, and Get(Axis) writes them back. Grid
 * settings travel through their own Set(Grid)/Get(Grid) pair. Set(Axis) must run before the user
 * edits anything, because the validation and auto-tick handlers read the axis it stores.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Graph.Windows
{
    [System.Drawing.ToolboxBitmap(typeof(AxisPropertiesControl), "ToolboxBitmaps.AxisPropertiesControl.bmp")]
	public partial class AxisPropertiesControl : UserControl
	{
		public AxisPropertiesControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Passes straight through to the legend tab's control, which holds the flag itself.
        /// </summary>
        public bool ShowName 
        { 
            get 
            { 
                return this.axisLegendControl.ShowName; 
            }
            set 
            { 
                this.axisLegendControl.ShowName = value; 
            }
        }


        /// <summary>
        /// The axis is stored first because assigning the auto checkbox below can raise its
        /// CheckedChanged handler, which reads the stored axis.
        /// </summary>
        public void Set(Axis axis)
        {
            m_Axis = axis;

            // Any axis that is not a HorizontalAxis is treated as vertical.
            System.Windows.Forms.Orientation orientation = (axis is HorizontalAxis
                                                           ? System.Windows.Forms.Orientation.Horizontal
                                                           : System.Windows.Forms.Orientation.Vertical);
            this.axisLegendControl.SetAxisOrientation(orientation);
            this.tickPropertiesControl_Major.SetAxisOrientation(orientation);
            this.tickPropertiesControl_Minor.SetAxisOrientation(orientation);
            this.labelTickPropertiesControl_Major.SetAxisOrientation(orientation);
            this.labelTickPropertiesControl_Minor.SetAxisOrientation(orientation);
            this.axisLegendControl.Set(axis);

            this.checkBox_MajorTickAuto.Checked = axis.MajorTickAuto;
            this.textBox_MajorTickFirst.Enabled = !axis.MajorTickAuto;
            this.textBox_MajorTickLast.Enabled = !axis.MajorTickAuto;
            this.textBox_MajorTickSpacing.Enabled = !axis.MajorTickAuto;

            // The formatted text may contain line breaks, so each is turned into a space to fit
            // the single-line text box.
            this.textBox_MajorTickFirst.Text = axis.NumberToString(axis.MajorTickFirst, FormatterFlags.AxisLabel).Replace("\r\n", " ");
            this.textBox_MajorTickLast.Text = axis.NumberToString(axis.MajorTickLast, FormatterFlags.AxisLabel).Replace("\r\n", " ");
            this.textBox_MajorTickSpacing.Text = axis.NumberToString(axis.MajorTickSpacing, FormatterFlags.AxisSpacing).Replace("\r\n", " ");

            // The spinner shows one less than the stored division count. For example, 5 divisions
            // display as 4, and Get adds the 1 back. Assigning a value outside the spinner's range
            // throws.
            this.numericUpDown_MinorTickDivisions.Value = axis.MinorTickDivisions - 1;

            this.tickPropertiesControl_Major.Set(axis.MajorTickProperties);
            this.tickPropertiesControl_Minor.Set(axis.MinorTickProperties);
            // The major and minor tick property objects are each shared by two child controls: one
            // on the ticks tab and one on the labels tab.
            this.labelTickPropertiesControl_Major.Set(axis.MajorTickProperties);
            this.labelTickPropertiesControl_Minor.Set(axis.MinorTickProperties);

            this.checkBox_ShowLine.Checked = axis.IsLineVisible;
            this.linePropertiesControl.Set(axis.LineProperties);
        }

        public void Set(Grid grid)
        {
            this.gridPropertiesControl_AtMajorTicks.Set(grid.GridPropertiesAtMajorTicks);
            this.gridPropertiesControl_AtMinorTicks.Set(grid.GridPropertiesAtMinorTicks);
        }

        /// <summary>
        /// The auto flag is written before the manual values. The first, last and spacing text is
        /// parsed only when auto is off, so stale text is ignored otherwise.
        /// </summary>
        public void Get(Axis axis)
        {
            this.axisLegendControl.Get(axis);
            axis.MajorTickAuto = this.checkBox_MajorTickAuto.Checked;

            if (!axis.MajorTickAuto)
            {
                axis.MajorTickFirst = axis.StringToNumber(this.textBox_MajorTickFirst.Text, FormatterFlags.AxisLabel);
                axis.MajorTickLast = axis.StringToNumber(this.textBox_MajorTickLast.Text, FormatterFlags.AxisLabel);
                axis.MajorTickSpacing = axis.StringToNumber(this.textBox_MajorTickSpacing.Text, FormatterFlags.AxisSpacing);
            }

            axis.MinorTickDivisions = (int)this.numericUpDown_MinorTickDivisions.Value + 1;

            this.tickPropertiesControl_Major.Get(axis.MajorTickProperties);
            this.tickPropertiesControl_Minor.Get(axis.MinorTickProperties);
            // Writes into the same object as the tick control above, so this control's Get runs
            // second.
            this.labelTickPropertiesControl_Major.Get(axis.MajorTickProperties);
            this.labelTickPropertiesControl_Minor.Get(axis.MinorTickProperties);

            axis.IsLineVisible = this.checkBox_ShowLine.Checked;
            this.linePropertiesControl.Get(axis.LineProperties);
        }

        public void Get(Grid grid)
        {
            this.gridPropertiesControl_AtMajorTicks.Get(grid.GridPropertiesAtMajorTicks);
            this.gridPropertiesControl_AtMinorTicks.Get(grid.GridPropertiesAtMinorTicks);
        }


        /// <summary>
        /// Serves both the first and the last text box. Any parse exception cancels validation,
        /// which keeps focus in the box until the text parses.
        /// </summary>
        private void textBox_MajorTickFirst_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;

            try
            {
                m_Axis.StringToNumber(tb.Text, FormatterFlags.AxisLabel);
            }
            catch
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Same check as above, but it parses with the spacing format used for the spacing value.
        /// </summary>
        private void textBox_MajorTickSpacing_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;

            try
            {
                m_Axis.StringToNumber(tb.Text, FormatterFlags.AxisSpacing);
            }
            catch
            {
                e.Cancel = true;
            }

        }

        private void checkBox_MajorTickAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            this.textBox_MajorTickFirst.Enabled = !this.checkBox_MajorTickAuto.Checked;
            this.textBox_MajorTickLast.Enabled = !this.checkBox_MajorTickAuto.Checked;
            this.textBox_MajorTickSpacing.Enabled = !this.checkBox_MajorTickAuto.Checked;

            // To show the values automatic ticking would use, it switches the stored axis to auto,
            // reads them, and then restores the old flag. The axis itself ends up unchanged.
            if (this.checkBox_MajorTickAuto.Checked)
            {
                Axis axis = this.m_Axis;
                bool oldAuto = axis.MajorTickAuto;
                axis.MajorTickAuto = true;
                this.textBox_MajorTickFirst.Text = axis.NumberToString(axis.MajorTickFirst, FormatterFlags.AxisLabel).Replace("\r\n", " ");
                this.textBox_MajorTickLast.Text = axis.NumberToString(axis.MajorTickLast, FormatterFlags.AxisLabel).Replace("\r\n", " ");
                this.textBox_MajorTickSpacing.Text = axis.NumberToString(axis.MajorTickSpacing, FormatterFlags.AxisSpacing).Replace("\r\n", " ");
                axis.MajorTickAuto = oldAuto;
            }
        }

	}
}
