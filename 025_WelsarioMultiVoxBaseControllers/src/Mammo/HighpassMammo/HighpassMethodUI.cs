/*
 * Binds a shared parameters object to four numeric editors and lets the user rebuild masks on
 * demand. The constructor loads the stored values into the editors, and each ValueChanged handler
 * writes its editor's value back as a float or an int. Edits change only the parameters; the masks
 * change when the update button calls the processor.
 */
using System;
using Welsario.MultiVox.BaseControllers.Mammo.Base;

namespace Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo {
    public partial class HighpassMethodUI : System.Windows.Forms.UserControl {
        private readonly HighpassParameters parameters;
        private readonly IMammoProcessor processor;
        
        /// <summary>
        /// The fields are set before InitializeComponent and the Value assignments, because those
        /// assignments raise ValueChanged handlers that write to parameters.
        /// </summary>
        public HighpassMethodUI(HighpassParameters parameters, IMammoProcessor processor) {
            this.parameters = parameters;
            this.processor = processor;
            this.InitializeComponent();
            // A stored value outside an editor's range makes the Value setter throw
            // ArgumentOutOfRangeException, for example a HistogramThreshold outside 0.98 to 0.999.
            this.numericUpDown_SpotSize.Value = (decimal)parameters.SpotSize;
            this.numericUpDown_CalcDistance.Value = (decimal)parameters.Distance;
            this.numericUpDown_Threshold.Value = (decimal)parameters.HistogramThreshold;
            this.numericUpDown_CalcInGroup.Value = (decimal)parameters.SpotsInGroup;
        }

        
        private void button_Update_Click(object sender, EventArgs e) {
        	processor.UpdateMasks();
        }

        
        void numericUpDown_SpotSize_ValueChanged(object sender, EventArgs e) {
            parameters.SpotSize = (float)numericUpDown_SpotSize.Value;
        }

        
        void numericUpDown_CalcDistance_ValueChanged(object sender, EventArgs e) {
            parameters.Distance = (float)numericUpDown_CalcDistance.Value;
        }

        
        void numericUpDown_Threshold_ValueChanged(object sender, EventArgs e) {
            parameters.HistogramThreshold = (float)numericUpDown_Threshold.Value;
        }

        
        private void numericUpDown_CalcInGroup_ValueChanged(object sender, EventArgs e) {
            parameters.SpotsInGroup = (int)numericUpDown_CalcInGroup.Value;
        }
    }
}
