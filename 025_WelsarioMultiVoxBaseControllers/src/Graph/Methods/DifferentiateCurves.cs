/*
 * Differentiates curves a user-chosen number of times, serving as both the settings control and
 * the processing step of an IMethod. ProcessCurves reads the order from the spinner, which the
 * designer limits to 1–10, and maps each input curve into a new result array.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Welsario.Graph;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Utils;

namespace Welsario.MultiVox.BaseControllers.Graph.Methods
{
    public class DifferentiateCurves : UserControl, IMethod
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private NumericUpDown numericUpDown_Order;

        public DifferentiateCurves()
        {
            InitializeComponent();
        }

        public UserControl MethodControl
        {
            get { return this; }
        }

        public Curve[] ProcessCurves(Curve[] curves)
        {
            int order = (int)numericUpDown_Order.Value;
            return curves
                .Select(w => DiffCurveWithOrder(w, order))
                .ToArray();
        }

        /// <summary>
        /// Applies DiffCurve order times in sequence, e.g. order 2 gives
        /// curve.DiffCurve().DiffCurve(). The input's Tension is then copied onto the result,
        /// whatever DiffCurve left there; with order 0 the input itself would be returned and have
        /// its Tension reassigned.
        /// </summary>
        private static Curve DiffCurveWithOrder(Curve curve, int order)
        {
            Curve diff = curve;
            for (int i = 0; i < order; i++)
            {
                diff = diff.DiffCurve();
            }
            diff.Tension = curve.Tension;

            return diff;
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DifferentiateCurves));
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_Order = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Order)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // numericUpDown_Order
            // 
            this.numericUpDown_Order.AccessibleDescription = null;
            this.numericUpDown_Order.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_Order, "numericUpDown_Order");
            this.numericUpDown_Order.Font = null;
            this.numericUpDown_Order.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Order.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Order.Name = "numericUpDown_Order";
            this.numericUpDown_Order.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DifferentiateCurves
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.numericUpDown_Order);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Name = "DifferentiateCurves";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Order)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
