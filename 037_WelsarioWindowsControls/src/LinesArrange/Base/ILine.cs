/*
 * Describes one line of a lines layout as a sequence of items.
 */
using System.Collections.Generic;

namespace Welsario.Windows.Controls.LinesArrange.Base
{
  public interface ILine
  {
    IEnumerable<ILineItem> LineItems { get; }
  }
}
