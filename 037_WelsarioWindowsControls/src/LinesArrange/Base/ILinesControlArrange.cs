/*
 * Arranges a lines view on a control and returns disposables.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Windows.Controls.LinesArrange.Base
{
  public interface ILinesControlArrange
  {
    IDisposable[] Arrange(UserControl control, ILinesView view);
  }
}
