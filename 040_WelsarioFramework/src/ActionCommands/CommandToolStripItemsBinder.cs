/*
 * Binds one command to any number of tool strip items. A click on any attached item runs the
 * command, and every CanExecuteChanged resets each attached item's Enabled from CanExecute.
 * Attaching also sets the items' text from the command's name, and their image from its icon when
 * there is one. The command subscription lasts from construction until Dispose, while item
 * subscriptions are added and removed per item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework.Monads;

namespace Welsario.Framework.ActionCommands
{
  public class CommandToolStripItemsBinder : IDisposable
  {
    readonly ICommandBase command;
    readonly List<ToolStripItem> items = new List<ToolStripItem>();

    public CommandToolStripItemsBinder(ICommandBase command)
    {
      this.command = command;
      command.CanExecuteChanged += command_CanExecuteChanged;
    }

    public CommandToolStripItemsBinder(ICommandBase command, params ToolStripItem[] items)
      : this(command)
    {
      AttachItems(items);
    }

    public void AttachItems(params ToolStripItem[] items)
    {
      foreach (var i in items)
      {
        this.items.Add(i);
        i.Click += item_Click;
        i.Enabled = command.CanExecute;
      }

      // Text is rewritten only when all items ever attached share one text; a lone item always
      // qualifies, while items showing "Open" and "Save" keep them. The cast runs outside Safe, so
      // a command without a name throws InvalidCastException, whereas a null Name makes Replace
      // throw inside Safe and yields null text.
      if (this.items.Select(w=>w.Text).Distinct().Count() == 1)
        foreach (var i in items)
          i.Text = ((ICommandWithName)command).Name.Safe(w => w.Replace('\x0000', '&'), null);

      var cmdWithIcon = command as ICommandWithIcon;
      if (cmdWithIcon != null && cmdWithIcon.Icon != null)
        foreach (var i in items)
        {
          i.DisplayStyle = ToolStripItemDisplayStyle.Image;
          i.Image = cmdWithIcon.Icon;
        }
    }

    /// <summary>
    /// Every item is checked before any is removed, so one unknown item leaves the group unchanged;
    /// detached items keep their last Enabled value.
    /// </summary>
    public void DetachItems(params ToolStripItem[] items)
    {
      //валидность списка
      foreach (var i in items)
        if (!this.items.Contains(i))
          throw new InvalidOperationException("Item doesn't belongs to group");

      foreach (var i in items)
      {
        this.items.Remove(i);
        i.Click -= item_Click;
      }
    }

    private void item_Click(object sender, EventArgs e)
    {
      command.Execute();
    }

    #region IDisposable

    protected virtual void Dispose(bool disposing)
    {
      command.CanExecuteChanged -= command_CanExecuteChanged;
      foreach (var i in items)
      {
        i.Click -= item_Click;
      }
      //предполагаем, что вызов Dispose произойдёт, если мы удаляем ссылку на объект
      //в противном случае объект попадает в ФЗ и запускает эту процедуру очистки с отключенным флагом,
      //- что позволяет не обращаться к данным из ФЗ
      if (disposing)
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Очищает пользовательские ресурсы, занятые объектом.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
    }

    /// <summary>
    /// Очищает ресурсы перед утилизацией объекта сборщиком мусора.
    /// </summary>
    ~CommandToolStripItemsBinder()
    {
      Dispose(false);
    }

    void command_CanExecuteChanged(object sender, EventArgs e)
    {
      Action<ToolStripItem> actionClosure = item =>
        {
          item.Enabled = command.CanExecute;
        };
      items.ForEach(actionClosure);
    }

    #endregion
  }
}
