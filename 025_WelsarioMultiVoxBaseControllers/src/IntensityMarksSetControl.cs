using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.MultiVox.BaseControllers.Graph;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Method control of the graph form for an intensity line: the graph's vertical tick is shown
    /// on the line as its display mark, and the A, B and C buttons fix the marks at the tick
    /// (a second press clears the mark). Fixed marks stay on the graph as static ticks.
    /// </summary>
    public class IntensityMarksSetControl : UserControl
    {
        private readonly IntensityLineWithMarks line;
        private readonly GraphForm graphForm;
        private readonly Dictionary<string, Guid> ticks = new Dictionary<string, Guid>();

        public IntensityMarksSetControl(IntensityLineWithMarks line, GraphForm graphForm)
        {
            this.line = line;
            this.graphForm = graphForm;

            var x = 4;
            foreach (var name in new[] { "A", "B", "C" })
            {
                var button = new Button { Text = name, Location = new Point(x, 8), Size = new Size(40, 25) };
                var mark = name;
                button.Click += (s, e) => SetMark(mark);
                Controls.Add(button);
                x += 46;
            }

            graphForm.VerticalTickChanged += graphForm_VerticalTickChanged;
        }

        private void graphForm_VerticalTickChanged(object sender, EventArgs e)
        {
            line.DisplayMark = graphForm.VerticalTick;
            line.PerformShapeChanged();
        }

        private void SetMark(string name)
        {
            float? value = graphForm.VerticalTick;
            Guid tick;
            if (ticks.TryGetValue(name, out tick))
            {
                graphForm.RemoveStaticVerticalTick(tick);
                ticks.Remove(name);
                value = null;
            }
            else
            {
                ticks[name] = graphForm.AddStaticTick(value.Value);
            }

            switch (name)
            {
                case "A": line.MarkA = value; break;
                case "B": line.MarkB = value; break;
                default: line.MarkC = value; break;
            }
            line.PerformShapeChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                graphForm.VerticalTickChanged -= graphForm_VerticalTickChanged;
                foreach (var tick in ticks.Values)
                    graphForm.RemoveStaticVerticalTick(tick);
                ticks.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
