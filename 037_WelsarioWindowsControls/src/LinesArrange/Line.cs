/*
 * Keeps the line items passed at construction and exposes them as a read-only sequence through
 * ILine.
 */
using System.Collections.Generic;
using Welsario.Windows.Controls.LinesArrange.Base;

namespace Welsario.Windows.Controls.LinesArrange {
    public class Line : ILine {
        private readonly ILineItem[] items;

        public IEnumerable<ILineItem> LineItems {
            get { return items; }
        }

        /// <summary>
        /// The array reference is stored as passed, so the caller's array and this line share
        /// elements.
        /// </summary>
        public Line(params ILineItem[] items) {
            this.items = items;
        }
    }
}
