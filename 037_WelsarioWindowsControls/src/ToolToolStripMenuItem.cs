/*
 * Wraps one ToolStripMenuItem as a tool item with checked, click, text, enabled and visible state.
 * Property reads and writes go straight to the wrapped item. Its five change and click events are
 * raised again with this wrapper as sender. Adding a child is passed to a group wrapper built over
 * the item's DropDownItems, so every child shows in this item's drop-down list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Пункт меню <see cref="ToolStripMenuItem"/> как пункт инструментального меню; дочерние
  /// пункты добавляются в его выпадающий список
  /// </summary>
  public class ToolToolStripMenuItem : IToolNewItem, IToolCommonCheckedItem, IToolCommonClickItem, IToolCommonTextItem
  {
    private readonly ToolStripMenuItem item;
    private readonly ToolToolStripGroupMenuItem children;

    public ToolToolStripMenuItem(ToolStripMenuItem item)
    {
      if (item == null)
        throw new ArgumentNullException("item");
      this.item = item;
      children = new ToolToolStripGroupMenuItem(item.DropDownItems);
      item.CheckedChanged += (s, e) => { if (CheckedChanged != null) CheckedChanged(this, e); };
      item.Click += (s, e) => { if (Click != null) Click(this, e); };
      item.TextChanged += (s, e) => { if (TextChanged != null) TextChanged(this, e); };
      item.EnabledChanged += (s, e) => { if (EnabledChanged != null) EnabledChanged(this, e); };
      item.VisibleChanged += (s, e) => { if (VisibleChanged != null) VisibleChanged(this, e); };
    }

    public ToolStripMenuItem Item
    {
      get { return item; }
    }

    /// <summary>
    /// Переключать состояние "вкл/выкл" щелчком
    /// </summary>
    public bool CheckByClick
    {
      // With CheckOnClick on, each click also toggles Checked, so CheckedChanged is raised as well
      // as Click.
      get { return item.CheckOnClick; }
      set { item.CheckOnClick = value; }
    }

    public bool Checked
    {
      get { return item.Checked; }
      set { item.Checked = value; }
    }

    public string Text
    {
      get { return item.Text; }
      set { item.Text = value; }
    }

    public bool Enabled
    {
      get { return item.Enabled; }
      set { item.Enabled = value; }
    }

    /// <summary>
    /// Собственная видимость пункта (не зависит от того, показано ли меню)
    /// </summary>
    public bool Visible
    {
      // This uses Available rather than Visible, because ToolStripItem.Visible reads false
      // whenever the owning drop-down is closed, while Available returns the value last set.
      get { return item.Available; }
      set { item.Available = value; }
    }

    public event EventHandler CheckedChanged;
    public event EventHandler Click;
    public event EventHandler TextChanged;
    public event EventHandler EnabledChanged;
    public event EventHandler VisibleChanged;

    /// <summary>
    /// Text, icon and guid go unchanged to the group wrapper; the new item lands in DropDownItems,
    /// not beside this item.
    /// </summary>
    public IToolCommonCheckedItem AddCheckedItem(string Text, Image icon, Guid guid)
    {
      return children.AddCheckedItem(Text, icon, guid);
    }

    public IToolCommonClickItem AddClickItem(string Text, Image icon, Guid guid)
    {
      return children.AddClickItem(Text, icon, guid);
    }

    public IToolNewItem AddGroupItem(string Text, Image icon, Guid guid)
    {
      return children.AddGroupItem(Text, icon, guid);
    }
  }
}
