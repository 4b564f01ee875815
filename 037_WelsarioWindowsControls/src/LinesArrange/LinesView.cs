using System.Collections.Generic;
using Welsario.Framework.States;
using Welsario.Windows.Controls.LinesArrange.Base;

namespace Welsario.Windows.Controls.LinesArrange {
    /// <summary>
    /// A titled list of lines, laid out by an arranger.
    /// </summary>
    public class LinesView : ILinesView {
        private readonly CurrentItemState<string> header = new CurrentItemState<string>();
        private readonly List<ILine> lines = new List<ILine>();

        public ICurrentItemState<string> Header {
            get { return header; }
        }

        public IEnumerable<ILine> Lines {
            get { return lines; }
        }

        public void AddLine(ILine line) {
            lines.Add(line);
        }
    }

    /// <summary>
    /// One captioned control in a line; Space is the share of the line's width it takes.
    /// </summary>
    public class LineItem : ILineItem {
        public LineItem() {
            Space = 1f;
        }

        public float Space { get; set; }
        public string Header { get; set; }
        public IStateView StateView { get; set; }
    }
}
