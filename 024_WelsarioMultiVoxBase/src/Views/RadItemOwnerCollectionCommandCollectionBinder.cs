/*
 * Builds menu items in an owner collection from a command collection, and rebuilds them whenever
 * the commands change. Each named command gets a menu item, with its icon if it has one, bound
 * through a RadItemCommandBinder. Each null entry gets a separator. Every created binder or
 * separator remover is kept in a list. RemoveItems can therefore take out exactly these items and
 * detach their handlers, leaving other items of the owner collection alone.
 */
using System;
using Welsario.Framework.ActionCommands;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.Views
{
    public class RadItemOwnerCollectionCommandCollectionBinder : IDisposable
    {
        private readonly RadItemOwnerCollection ownerCollection;
        private readonly CommandCollection commandCollection;
        /// <summary>
        /// Holds one entry per item this binder added: a RadItemCommandBinder for a command item or
        /// a SeparatorRemove for a separator. It is cleared after each RemoveItems.
        /// </summary>
        private readonly List<IDisposable> disposables = new List<IDisposable>();

        public RadItemOwnerCollection OwnerCollection
        {
            get
            {
                return ownerCollection;
            }
        }

        public CommandCollection CommandCollection
        {
            get
            {
                return commandCollection;
            }
        }

        public RadItemOwnerCollectionCommandCollectionBinder(RadItemOwnerCollection ownerCollection, CommandCollection commandCollection)
        {
            this.ownerCollection = ownerCollection;
            this.commandCollection = commandCollection;
            CreateItems();

            commandCollection.CommandsChanged += commandCollection_CommandsChanged;
        }

        private void commandCollection_CommandsChanged(object sender, EventArgs e)
        {
            RemoveItems();
            CreateItems();
        }

        /// <summary>
        /// Null entries in Commands stand for separators. A non-null command without a name gets no
        /// entry in the owner collection.
        /// </summary>
        private void CreateItems()
        {
            foreach (var command in commandCollection.Commands)
            {
                var radMenuItem = new RadMenuItem();
                var commandWithIcon = command as ICommandWithIcon;
                if (commandWithIcon != null && commandWithIcon.Icon != null)
                {
                    radMenuItem.Image = commandWithIcon.Icon;
                }
                var commandWithName = command as ICommandWithName;
                if (commandWithName != null)
                {
                    radMenuItem.Text = commandWithName.Name;
                    ownerCollection.Add(radMenuItem);
                    // The binder sets Enabled from CanExecute. For a non-empty name it sets the
                    // text again to the same name.
                    disposables.Add(new RadItemCommandBinder(radMenuItem, command));
                }
                if (command == null)
                {
                    var separator = new RadMenuSeparatorItem();
                    ownerCollection.Add(separator);
                    disposables.Add(new SeparatorRemove(ownerCollection, separator));
                }
            }
        }

        public void Dispose()
        {
            RemoveItems();
            commandCollection.CommandsChanged -= commandCollection_CommandsChanged;
        }

        /// <summary>
        /// Command items are removed here through the binder's RadItem before the binder is
        /// disposed. Separators are removed by their own Dispose.
        /// </summary>
        private void RemoveItems()
        {
            foreach (var disposable in disposables)
            {
                if (disposable is RadItemCommandBinder)
                {
                    ownerCollection.Remove(((RadItemCommandBinder)disposable).RadItem);
                }
                disposable.Dispose();
            }
            disposables.Clear();
        }

        /// <summary>
        /// Lets a separator sit in the same disposables list as the command binders. Disposing it
        /// removes the separator from the owner collection.
        /// </summary>
        private class SeparatorRemove : IDisposable
        {
            private readonly RadItemOwnerCollection radItemOwnerCollection;
            private readonly RadMenuSeparatorItem separartor;

            public SeparatorRemove(RadItemOwnerCollection radItemOwnerCollection, RadMenuSeparatorItem separartor)
            {
                this.separartor = separartor;
                this.radItemOwnerCollection = radItemOwnerCollection;
            }

            public void Dispose()
            {
                radItemOwnerCollection.Remove(separartor);
            }
        }
    }
}
