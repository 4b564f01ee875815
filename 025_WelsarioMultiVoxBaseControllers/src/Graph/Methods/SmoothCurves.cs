/*
 * Smooths curves by passing a symmetric bell-shaped weight kernel, whose width the user picks, to
 * Curve.SmoothCurve. The control acts as both the settings UI and the processing step of an
 * IMethod. The width is read from and written back to the saved controller settings, so the last
 * choice carries over to the next instance.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Welsario.Graph;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.Framework;
using Welsario.MultiVox.Utils;

namespace Welsario.MultiVox.BaseControllers.Graph.Methods
{
    public class SmoothCurves : UserControl, IMethod
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private NumericUpDown numericUpDown_KernelSize;

        public SmoothCurves()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the saved size replaces the designer's default of
            // 3; a saved value outside the spinner's 3–99 range makes the Value setter throw.
            numericUpDown_KernelSize.Value = SerializableSettings<ControllersSettings>.Instance.GraphCurveSmoothKernelSize;
        }

        public UserControl MethodControl
        {
            get { return this; }
        }

        public Curve[] ProcessCurves(Curve[] curves)
        {
            // The chosen size is persisted and the settings saved before any curve is processed.
            SerializableSettings<ControllersSettings>.Instance.GraphCurveSmoothKernelSize = 
                (int)numericUpDown_KernelSize.Value;
            SerializableSettings<ControllersSettings>.Instance.Save();
            int kernelSize = (int)numericUpDown_KernelSize.Value;
            return curves
                .Select(w => 
                    SmoothCurveWithKernel(w, kernelSize))
                .ToArray();
        }
        
        internal static Curve SmoothCurveWithKernel(Curve w, int kernelSize)
        {
            // Forces an odd width so the kernel has a centre: 4 gives 5, while 5 stays 5.
            // kernelSize must be at least 2 so that max is positive; the spinner's minimum is 3.
            int kernelSizeEx = 2 * (kernelSize / 2) + 1;

            int max = kernelSizeEx / 2;
            float[] kernel = new float[kernelSizeEx];
            double sigma = 1 / (1.4142 * max);
            double k = sigma * sigma;
            for (int i = 0; i < kernel.Length; i++)
            {
                int x = -i + kernel.Length / 2;
                // The weight for offset x is pi/2 · k · exp(−x²/2 · k), with k about 1/(2·max²),
                // and the weights are not normalised here. Example for size 3: max 1, k ≈ 0.5,
                // giving weights ≈ 0.612, 0.785, 0.612.
                kernel[i] = (float)(System.Math.PI / 2 * k * System.Math.Exp(-(x * x) / 2.0 * k));
            }

            Curve curve = w.SmoothCurve(kernel);
            curve.Tension = w.Tension;

            return curve;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmoothCurves));
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_KernelSize = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KernelSize)).BeginInit();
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
            // numericUpDown_KernelSize
            // 
            this.numericUpDown_KernelSize.AccessibleDescription = null;
            this.numericUpDown_KernelSize.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_KernelSize, "numericUpDown_KernelSize");
            this.numericUpDown_KernelSize.Font = null;
            this.numericUpDown_KernelSize.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_KernelSize.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_KernelSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_KernelSize.Name = "numericUpDown_KernelSize";
            this.numericUpDown_KernelSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // SmoothCurves
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.numericUpDown_KernelSize);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Name = "SmoothCurves";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KernelSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion                
    }
}
