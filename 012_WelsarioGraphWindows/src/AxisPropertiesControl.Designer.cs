namespace Welsario.Graph.Windows
{
    partial class AxisPropertiesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisPropertiesControl));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Legend = new System.Windows.Forms.TabPage();
            this.axisLegendControl = new Welsario.Graph.Windows.AxisLegendControl();
            this.tabPage_Ticks = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_MajorTickAuto = new System.Windows.Forms.CheckBox();
            this.tickPropertiesControl_Major = new Welsario.Graph.Windows.TickPropertiesControl();
            this.textBox_MajorTickFirst = new System.Windows.Forms.TextBox();
            this.textBox_MajorTickLast = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_MajorTickSpacing = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_MinorTickDivisions = new System.Windows.Forms.NumericUpDown();
            this.tickPropertiesControl_Minor = new Welsario.Graph.Windows.TickPropertiesControl();
            this.tabPage_TickLabels = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelTickPropertiesControl_Major = new Welsario.Graph.Windows.LabelTickPropertiesControl();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.labelTickPropertiesControl_Minor = new Welsario.Graph.Windows.LabelTickPropertiesControl();
            this.tabPage_Grid = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.gridPropertiesControl_AtMinorTicks = new Welsario.Graph.Windows.GridPropertiesControl();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.gridPropertiesControl_AtMajorTicks = new Welsario.Graph.Windows.GridPropertiesControl();
            this.tabPage_LineProperties = new System.Windows.Forms.TabPage();
            this.checkBox_ShowLine = new System.Windows.Forms.CheckBox();
            this.linePropertiesControl = new Welsario.Graph.Windows.LinePropertiesControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tabControl.SuspendLayout();
            this.tabPage_Legend.SuspendLayout();
            this.tabPage_Ticks.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinorTickDivisions)).BeginInit();
            this.tabPage_TickLabels.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage_Grid.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage_LineProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPage_Legend);
            this.tabControl.Controls.Add(this.tabPage_Ticks);
            this.tabControl.Controls.Add(this.tabPage_TickLabels);
            this.tabControl.Controls.Add(this.tabPage_Grid);
            this.tabControl.Controls.Add(this.tabPage_LineProperties);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPage_Legend
            // 
            resources.ApplyResources(this.tabPage_Legend, "tabPage_Legend");
            this.tabPage_Legend.Controls.Add(this.axisLegendControl);
            this.tabPage_Legend.Name = "tabPage_Legend";
            this.tabPage_Legend.UseVisualStyleBackColor = true;
            // 
            // axisLegendControl
            // 
            resources.ApplyResources(this.axisLegendControl, "axisLegendControl");
            this.axisLegendControl.Name = "axisLegendControl";
            this.axisLegendControl.ShowName = false;
            // 
            // tabPage_Ticks
            // 
            resources.ApplyResources(this.tabPage_Ticks, "tabPage_Ticks");
            this.tabPage_Ticks.Controls.Add(this.groupBox1);
            this.tabPage_Ticks.Controls.Add(this.groupBox2);
            this.tabPage_Ticks.Name = "tabPage_Ticks";
            this.tabPage_Ticks.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.checkBox_MajorTickAuto);
            this.groupBox1.Controls.Add(this.tickPropertiesControl_Major);
            this.groupBox1.Controls.Add(this.textBox_MajorTickFirst);
            this.groupBox1.Controls.Add(this.textBox_MajorTickLast);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_MajorTickSpacing);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox_MajorTickAuto
            // 
            resources.ApplyResources(this.checkBox_MajorTickAuto, "checkBox_MajorTickAuto");
            this.checkBox_MajorTickAuto.Name = "checkBox_MajorTickAuto";
            this.checkBox_MajorTickAuto.CheckedChanged += new System.EventHandler(this.checkBox_MajorTickAuto_CheckedChanged);
            // 
            // tickPropertiesControl_Major
            // 
            resources.ApplyResources(this.tickPropertiesControl_Major, "tickPropertiesControl_Major");
            this.tickPropertiesControl_Major.Name = "tickPropertiesControl_Major";
            // 
            // textBox_MajorTickFirst
            // 
            resources.ApplyResources(this.textBox_MajorTickFirst, "textBox_MajorTickFirst");
            this.textBox_MajorTickFirst.Name = "textBox_MajorTickFirst";
            this.textBox_MajorTickFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_MajorTickFirst_Validating);
            // 
            // textBox_MajorTickLast
            // 
            resources.ApplyResources(this.textBox_MajorTickLast, "textBox_MajorTickLast");
            this.textBox_MajorTickLast.Name = "textBox_MajorTickLast";
            this.textBox_MajorTickLast.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_MajorTickFirst_Validating);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox_MajorTickSpacing
            // 
            resources.ApplyResources(this.textBox_MajorTickSpacing, "textBox_MajorTickSpacing");
            this.textBox_MajorTickSpacing.Name = "textBox_MajorTickSpacing";
            this.textBox_MajorTickSpacing.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_MajorTickSpacing_Validating);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numericUpDown_MinorTickDivisions);
            this.groupBox2.Controls.Add(this.tickPropertiesControl_Minor);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numericUpDown_MinorTickDivisions
            // 
            resources.ApplyResources(this.numericUpDown_MinorTickDivisions, "numericUpDown_MinorTickDivisions");
            this.numericUpDown_MinorTickDivisions.Name = "numericUpDown_MinorTickDivisions";
            // 
            // tickPropertiesControl_Minor
            // 
            resources.ApplyResources(this.tickPropertiesControl_Minor, "tickPropertiesControl_Minor");
            this.tickPropertiesControl_Minor.Name = "tickPropertiesControl_Minor";
            // 
            // tabPage_TickLabels
            // 
            resources.ApplyResources(this.tabPage_TickLabels, "tabPage_TickLabels");
            this.tabPage_TickLabels.Controls.Add(this.groupBox3);
            this.tabPage_TickLabels.Controls.Add(this.groupBox5);
            this.tabPage_TickLabels.Name = "tabPage_TickLabels";
            this.tabPage_TickLabels.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.labelTickPropertiesControl_Major);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labelTickPropertiesControl_Major
            // 
            resources.ApplyResources(this.labelTickPropertiesControl_Major, "labelTickPropertiesControl_Major");
            this.labelTickPropertiesControl_Major.Name = "labelTickPropertiesControl_Major";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.labelTickPropertiesControl_Minor);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // labelTickPropertiesControl_Minor
            // 
            resources.ApplyResources(this.labelTickPropertiesControl_Minor, "labelTickPropertiesControl_Minor");
            this.labelTickPropertiesControl_Minor.Name = "labelTickPropertiesControl_Minor";
            // 
            // tabPage_Grid
            // 
            resources.ApplyResources(this.tabPage_Grid, "tabPage_Grid");
            this.tabPage_Grid.Controls.Add(this.groupBox7);
            this.tabPage_Grid.Controls.Add(this.groupBox6);
            this.tabPage_Grid.Name = "tabPage_Grid";
            this.tabPage_Grid.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.gridPropertiesControl_AtMinorTicks);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // gridPropertiesControl_AtMinorTicks
            // 
            resources.ApplyResources(this.gridPropertiesControl_AtMinorTicks, "gridPropertiesControl_AtMinorTicks");
            this.gridPropertiesControl_AtMinorTicks.Name = "gridPropertiesControl_AtMinorTicks";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.gridPropertiesControl_AtMajorTicks);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // gridPropertiesControl_AtMajorTicks
            // 
            resources.ApplyResources(this.gridPropertiesControl_AtMajorTicks, "gridPropertiesControl_AtMajorTicks");
            this.gridPropertiesControl_AtMajorTicks.Name = "gridPropertiesControl_AtMajorTicks";
            // 
            // tabPage_LineProperties
            // 
            resources.ApplyResources(this.tabPage_LineProperties, "tabPage_LineProperties");
            this.tabPage_LineProperties.Controls.Add(this.checkBox_ShowLine);
            this.tabPage_LineProperties.Controls.Add(this.linePropertiesControl);
            this.tabPage_LineProperties.Name = "tabPage_LineProperties";
            this.tabPage_LineProperties.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShowLine
            // 
            resources.ApplyResources(this.checkBox_ShowLine, "checkBox_ShowLine");
            this.checkBox_ShowLine.Name = "checkBox_ShowLine";
            // 
            // linePropertiesControl
            // 
            resources.ApplyResources(this.linePropertiesControl, "linePropertiesControl");
            this.linePropertiesControl.Name = "linePropertiesControl";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // AxisPropertiesControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl);
            this.Name = "AxisPropertiesControl";
            this.tabControl.ResumeLayout(false);
            this.tabPage_Legend.ResumeLayout(false);
            this.tabPage_Ticks.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinorTickDivisions)).EndInit();
            this.tabPage_TickLabels.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabPage_Grid.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabPage_LineProperties.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private Axis m_Axis;
        private System.Windows.Forms.TabPage tabPage_Ticks;
        private System.Windows.Forms.TabPage tabPage_TickLabels;
        private System.Windows.Forms.TabPage tabPage_LineProperties;
        private System.Windows.Forms.TabControl tabControl;
        private LinePropertiesControl linePropertiesControl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_MajorTickSpacing;
        private TickPropertiesControl tickPropertiesControl_Major;
        private System.Windows.Forms.NumericUpDown numericUpDown_MinorTickDivisions;
        private TickPropertiesControl tickPropertiesControl_Minor;
        private System.Windows.Forms.TextBox textBox_MajorTickFirst;
        private System.Windows.Forms.TextBox textBox_MajorTickLast;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private LabelTickPropertiesControl labelTickPropertiesControl_Major;
        private LabelTickPropertiesControl labelTickPropertiesControl_Minor;
        private System.Windows.Forms.TabPage tabPage_Grid;
        private System.Windows.Forms.GroupBox groupBox6;
        private GridPropertiesControl gridPropertiesControl_AtMajorTicks;
        private System.Windows.Forms.GroupBox groupBox7;
        private GridPropertiesControl gridPropertiesControl_AtMinorTicks;
        private System.Windows.Forms.CheckBox checkBox_ShowLine;
        private System.Windows.Forms.CheckBox checkBox_MajorTickAuto;
        private System.Windows.Forms.TabPage tabPage_Legend;
        private AxisLegendControl axisLegendControl;
    }
}
