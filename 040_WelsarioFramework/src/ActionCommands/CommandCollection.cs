/*
 * Holds a named, ordered list of commands that allows duplicates. It raises CommandsChanged after
 * every AddCommand, RemoveCommand and Clear call, even when RemoveCommand finds nothing or Clear
 * empties an already empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Framework.ActionCommands
{
  public class CommandCollection
  {
    readonly string collectionName;
    public string CollectionName { get { return collectionName; } }

    readonly List<ICommandBase> commands = new List<ICommandBase>();

    public CommandCollection(string collectionName)
    {
      this.collectionName = collectionName;
    }

    public ICommandBase[] Commands
    {
      // Returns a new array on each read, so callers get a snapshot and can change the list only
      // through the methods below.
      get { return commands.ToArray(); }
    }

    public void AddCommand(ICommandBase command)
    {
      commands.Add(command);
      if (CommandsChanged != null)
        CommandsChanged(this, new EventArgs());
    }

    public void RemoveCommand(ICommandBase command)
    {
      commands.Remove(command);
      if (CommandsChanged != null)
        CommandsChanged(this, new EventArgs());
    }

    public void Clear()
    {
      commands.Clear();
      if (CommandsChanged != null)
        CommandsChanged(this, new EventArgs());
    }

    public event EventHandler CommandsChanged;
  }
}
