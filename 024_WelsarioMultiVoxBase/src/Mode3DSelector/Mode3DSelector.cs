using System;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.Mode3DSelector
{
    /// <summary>
    /// Answer of the 3D mode choice: Old is the Mode3D module, New the Mode3DEva module.
    /// </summary>
    public enum sShowDialogResult
    {
        Old,
        New,
    }

    /// <summary>
    /// Asks which of the two 3D modes a 32-bit process loads. Closing the window without a choice
    /// leaves Result at New.
    /// </summary>
    public class Mode3DSelector : Form
    {
        private SelectedMode selected = SelectedMode.Mode3DEva;

        public sShowDialogResult Result
        {
            get { return selected == SelectedMode.Mode3D ? sShowDialogResult.Old : sShowDialogResult.New; }
        }

        public Mode3DSelector()
        {
            Text = "3D";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(260, 60);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            panel.Controls.Add(ChoiceButton("Mode 3D", SelectedMode.Mode3D));
            panel.Controls.Add(ChoiceButton("Mode 3D EVA", SelectedMode.Mode3DEva));
            Controls.Add(panel);
        }

        private Button ChoiceButton(string text, SelectedMode mode)
        {
            var button = new Button { Text = text, Width = 110, DialogResult = DialogResult.OK };
            button.Click += (s, e) => selected = mode;
            return button;
        }
    }
}
