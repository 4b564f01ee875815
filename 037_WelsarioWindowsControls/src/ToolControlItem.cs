/*
 * Adapts a Windows Forms control to the tool item interfaces. Visible and Enabled read and write
 * the control itself, and the control's change events are raised again with this adapter as sender
 * and the original event args.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Пункт, представляющий элемент управления: видимость и доступность берутся у него
  /// </summary>
  public class ToolControlItem : IToolVisibleItem, IToolEnabledItem
  {
    private readonly Control control;

    public ToolControlItem(Control control)
    {
      if (control == null)
        throw new ArgumentNullException("control");
      this.control = control;
      control.VisibleChanged += control_VisibleChanged;
      control.EnabledChanged += control_EnabledChanged;
    }

    public Control Control
    {
      get { return control; }
    }

    void control_VisibleChanged(object sender, EventArgs args)
    {
      if (VisibleChanged != null)
        VisibleChanged(this, args);
    }

    void control_EnabledChanged(object sender, EventArgs args)
    {
      if (EnabledChanged != null)
        EnabledChanged(this, args);
    }

    public bool Visible
    {
      // This reads false while any parent is hidden, even when the control itself is set to
      // visible.
      get { return control.Visible; }
      set { control.Visible = value; }
    }

    public bool Enabled
    {
      get { return control.Enabled; }
      set { control.Enabled = value; }
    }

    public event EventHandler VisibleChanged;
    public event EventHandler EnabledChanged;
  }
}
