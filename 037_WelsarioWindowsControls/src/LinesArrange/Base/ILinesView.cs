/*
 * Exposes a lines view's header state and the lines it contains.
 */
using System.Collections.Generic;
using Welsario.Framework.States;

namespace Welsario.Windows.Controls.LinesArrange.Base
{
  public interface ILinesView
  {
    ICurrentItemState<string> Header { get; }

    IEnumerable<ILine> Lines { get; }
  }
}
