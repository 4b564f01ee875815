using System;
using System.Windows.Forms;
using Welsario.Framework.Monads;

namespace Welsario.Framework.ActionCommands
{
  /// <summary>
  /// Keeps one ToolStripItem's Click and Enabled state in step with a command.
  /// </summary>
  public class CommandToolStripItemBinder : IDisposable
  {
    readonly ICommandBase command;
    readonly ToolStripItem item;

    public CommandToolStripItemBinder(ICommandBase command, ToolStripItem item)
    {
      this.command = command;
      this.item = item;
      item.Click += item_Click;
      command.CanExecuteChanged += command_CanExecuteChanged;

      // Enabled is copied once here. After that it follows CanExecuteChanged.
      item.Enabled = command.CanExecute;

      // The cast throws if the command is not ICommandWithName. A null name leaves the text null,
      // because Safe catches the null reference. A '\0' in the name becomes '&', which is the
      // mnemonic marker in ToolStrip text.
      item.Text = ((ICommandWithName)command).Name.Safe(w => w.Replace('\x0000', '&'), null);

      var cmdWithIcon = command as ICommandWithIcon;
      if (cmdWithIcon != null && cmdWithIcon.Icon != null)
      {
        // With an icon, the item shows only the image and not the text.
        item.DisplayStyle = ToolStripItemDisplayStyle.Image;
        item.Image = cmdWithIcon.Icon;
      }
    }

    private void item_Click(object sender, EventArgs e)
    {
      command.Execute();
    }

    #region IDisposable

    /// <summary>
    /// Unsubscribes both handlers on either the Dispose path or the finalizer path.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      command.CanExecuteChanged -= command_CanExecuteChanged;
      item.Click -= item_Click;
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
    ~CommandToolStripItemBinder()
    {
      Dispose(false);
    }

    void command_CanExecuteChanged(object sender, EventArgs e)
    {
      item.Enabled = command.CanExecute;
    }

    #endregion
  }
}
