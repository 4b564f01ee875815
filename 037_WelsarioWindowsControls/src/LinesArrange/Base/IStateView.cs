/*
 * Wraps a WinForms control as a view that can be disposed.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Windows.Controls.LinesArrange.Base
{
  public interface IStateView : IDisposable
  {
    Control Control { get; }
  }
}
