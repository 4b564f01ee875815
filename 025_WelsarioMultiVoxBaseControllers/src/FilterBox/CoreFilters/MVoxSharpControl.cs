/*
 * Shows five spinners that read and write the tuning values of an MVoxSharpFilterBase: three
 * two-decimal factors and two whole-number counts. The constructor builds the controls and then
 * copies the filter's current values into them. After that, each ValueChanged handler writes its
 * spinner's value straight back to the filter, so edits take effect at once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public class MVoxSharpControl : UserControl
    {
        private readonly MVoxSharpFilterBase filter;
        private IContainer components;
        private Label label1;
        private NumericUpDown numericUpDown_Alpha;
        private Label label2;
        private NumericUpDown numericUpDown_Edge;
        private Label label3;
        private NumericUpDown numericUpDown_Latitude;
        private NumericUpDown numericUpDown_EdgeLayers;
        private Label label4;
        private NumericUpDown numericUpDown_LatitudeLevels;
        private Label label5;

        public MVoxSharpControl(MVoxSharpFilterBase filter)
        {
            // Must be set before the Value copies below, because each copy can raise ValueChanged,
            // and that handler writes back through this field.
            this.filter = filter;
            InitializeComponent();

            // A filter value outside the spinner's Minimum and Maximum makes this setter throw
            // ArgumentOutOfRangeException; for this spinner the range is 0.1 to 1.
            numericUpDown_Alpha.Value = (decimal)filter.P;
            numericUpDown_Edge.Value = (decimal)filter.EdgeEnhancment;
            numericUpDown_Latitude.Value = (decimal)filter.LatitudeReduction;
            numericUpDown_EdgeLayers.Value = filter.NEdge;
            numericUpDown_LatitudeLevels.Value = filter.Nlateral;
        }

        private void numericUpDown_Alpha_ValueChanged(object sender, EventArgs e)
        {
            filter.P = (float)numericUpDown_Alpha.Value;
        }

        private void numericUpDown_Edge_ValueChanged(object sender, EventArgs e)
        {
            filter.EdgeEnhancment = (float)numericUpDown_Edge.Value;
        }

        private void numericUpDown_Latitude_ValueChanged(object sender, EventArgs e)
        {
            filter.LatitudeReduction = (float)numericUpDown_Latitude.Value;
        }

        private void numericUpDown_EdgeLayers_ValueChanged(object sender, EventArgs e)
        {
            filter.NEdge = (int)numericUpDown_EdgeLayers.Value;
        }

        private void numericUpDown_LatitudeLevels_ValueChanged(object sender, EventArgs e)
        {
            filter.Nlateral = (int)numericUpDown_LatitudeLevels.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each handler is attached only after its default Value is set, so building the controls
        /// writes nothing to the filter.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MVoxSharpControl));
            label1 = new Label();
            numericUpDown_Alpha = new NumericUpDown();
            label2 = new Label();
            numericUpDown_Edge = new NumericUpDown();
            label3 = new Label();
            numericUpDown_Latitude = new NumericUpDown();
            numericUpDown_EdgeLayers = new NumericUpDown();
            label4 = new Label();
            numericUpDown_LatitudeLevels = new NumericUpDown();
            label5 = new Label();
            ((ISupportInitialize)numericUpDown_Alpha).BeginInit();
            ((ISupportInitialize)numericUpDown_Edge).BeginInit();
            ((ISupportInitialize)numericUpDown_Latitude).BeginInit();
            ((ISupportInitialize)numericUpDown_EdgeLayers).BeginInit();
            ((ISupportInitialize)numericUpDown_LatitudeLevels).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // numericUpDown_Alpha
            // 
            numericUpDown_Alpha.DecimalPlaces = 2;
            numericUpDown_Alpha.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            resources.ApplyResources(numericUpDown_Alpha, "numericUpDown_Alpha");
            numericUpDown_Alpha.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_Alpha.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            numericUpDown_Alpha.Name = "numericUpDown_Alpha";
            numericUpDown_Alpha.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            numericUpDown_Alpha.ValueChanged += new EventHandler(numericUpDown_Alpha_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // numericUpDown_Edge
            // 
            numericUpDown_Edge.DecimalPlaces = 2;
            numericUpDown_Edge.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            resources.ApplyResources(numericUpDown_Edge, "numericUpDown_Edge");
            numericUpDown_Edge.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            numericUpDown_Edge.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            numericUpDown_Edge.Name = "numericUpDown_Edge";
            numericUpDown_Edge.Value = new decimal(new int[] { 14, 0, 0, 65536 });
            numericUpDown_Edge.ValueChanged += new EventHandler(numericUpDown_Edge_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // numericUpDown_Latitude
            // 
            numericUpDown_Latitude.DecimalPlaces = 2;
            numericUpDown_Latitude.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            resources.ApplyResources(numericUpDown_Latitude, "numericUpDown_Latitude");
            numericUpDown_Latitude.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numericUpDown_Latitude.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            numericUpDown_Latitude.Name = "numericUpDown_Latitude";
            numericUpDown_Latitude.Value = new decimal(new int[] { 17, 0, 0, 65536 });
            numericUpDown_Latitude.ValueChanged += new EventHandler(numericUpDown_Latitude_ValueChanged);
            // 
            // numericUpDown_EdgeLayers
            // 
            resources.ApplyResources(numericUpDown_EdgeLayers, "numericUpDown_EdgeLayers");
            numericUpDown_EdgeLayers.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numericUpDown_EdgeLayers.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_EdgeLayers.Name = "numericUpDown_EdgeLayers";
            numericUpDown_EdgeLayers.Value = new decimal(new int[] { 2, 0, 0, 0 });
            numericUpDown_EdgeLayers.ValueChanged += new EventHandler(numericUpDown_EdgeLayers_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // numericUpDown_LatitudeLevels
            // 
            resources.ApplyResources(numericUpDown_LatitudeLevels, "numericUpDown_LatitudeLevels");
            numericUpDown_LatitudeLevels.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numericUpDown_LatitudeLevels.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_LatitudeLevels.Name = "numericUpDown_LatitudeLevels";
            numericUpDown_LatitudeLevels.Value = new decimal(new int[] { 2, 0, 0, 0 });
            numericUpDown_LatitudeLevels.ValueChanged += new EventHandler(numericUpDown_LatitudeLevels_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // MVoxSharpControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(numericUpDown_LatitudeLevels);
            Controls.Add(label3);
            Controls.Add(numericUpDown_EdgeLayers);
            Controls.Add(label2);
            Controls.Add(numericUpDown_Latitude);
            Controls.Add(numericUpDown_Edge);
            Controls.Add(numericUpDown_Alpha);
            Controls.Add(label1);
            Name = "MVoxSharpControl";
            ((ISupportInitialize)numericUpDown_Alpha).EndInit();
            ((ISupportInitialize)numericUpDown_Edge).EndInit();
            ((ISupportInitialize)numericUpDown_Latitude).EndInit();
            ((ISupportInitialize)numericUpDown_EdgeLayers).EndInit();
            ((ISupportInitialize)numericUpDown_LatitudeLevels).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
