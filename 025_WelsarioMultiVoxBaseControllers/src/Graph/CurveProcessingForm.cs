/*
 * Dialog that chooses where a curve-processing method's output goes: replacing the source graph's
 * curves, added alongside them, or in a new graph window. The constructor restores the last choice
 * from saved settings and hosts the method's own control. OK saves the choice as an index. Process
 * then runs the method and routes the result by whichever radio button is checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Graph;

namespace Welsario.MultiVox.BaseControllers.Graph
{
    public partial class CurveProcessingForm : Form
    {
        private readonly IMethod method;
        private GraphForm sourceForm;

        /// <summary>
        /// The array order defines the saved setting: index 0 is Into, 1 is NewCurves and 2 is
        /// NewWindow, so reordering it changes what stored values mean.
        /// </summary>
        private RadioButton[] RadioButtons
        {
            get { return new[] {radioButton_Into, radioButton_NewCurves, radioButton_NewWindow}; }
        }

        public CurveProcessingForm(GraphForm sourceForm, IMethod method)
        {
            this.sourceForm = sourceForm;
            this.method = method;
            InitializeComponent();
            // The stored index selects a button from RadioButtons; a value outside 0 to 2 throws
            // here.
            RadioButtons[SerializableSettings<ControllersSettings>.Instance.GraphProcessingInto].Checked = true;
            var mp = method.MethodControl;
            mp.Dock = DockStyle.Fill;
            panel_ProcessControl.Controls.Add(mp);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Gives the checked button's position, e.g. 1 when NewCurves is checked; First throws
            // if no button is checked.
            var index = RadioButtons.ToList().IndexOf(RadioButtons.Where(w => w.Checked).First());
            SerializableSettings<ControllersSettings>.Instance.GraphProcessingInto = index;
            SerializableSettings<ControllersSettings>.Instance.Save();
            DialogResult = DialogResult.OK;
        }

        public void Process()
        {
            Curve[] sourceCurves = sourceForm.CurrentContainer.Curves;
            Curve[] processedCurves = method.ProcessCurves(sourceCurves);
            if (radioButton_Into.Checked)
            {
                sourceForm.CurrentContainer.ClearCurves();
                foreach (Curve curve in processedCurves)
                {
                    sourceForm.CurrentContainer.AddCurve(curve);
                }
            }
            if (radioButton_NewCurves.Checked)
            {
                // Copies line styles pairwise so the added curves look like their sources; when
                // the counts differ, the extra curves keep their own styles.
                for(int i = 0; i < sourceCurves.Length && i < processedCurves.Length; i++)
                {
                    processedCurves[i].LineProperties = sourceCurves[i].LineProperties;
                }
                foreach (Curve curve in processedCurves)
                {
                    sourceForm.CurrentContainer.AddCurve(curve,curve.LineProperties);
                }
            }
            if (radioButton_NewWindow.Checked)
            {
                var graphForm = new GraphForm();
                // The new window starts with an empty container that reuses the source container's
                // name.
                graphForm.CurrentContainer = new CurvesContainer(sourceForm.CurrentContainer.Name, new Welsario.Graph.Curve[] { });
                for (int i = 0; i < sourceCurves.Length && i < processedCurves.Length; i++)
                {
                    processedCurves[i].LineProperties = sourceCurves[i].LineProperties;
                }
                foreach (Curve curve in processedCurves)
                {
                    graphForm.CurrentContainer.AddCurve(curve, curve.LineProperties);
                }
                graphForm.Show(Base.MultiVoxInstance.MainForm);
            }
        }
    }
}
