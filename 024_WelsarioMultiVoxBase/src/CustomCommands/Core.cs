/*
 * Mirrors an observable list of custom commands into a tool strip, with one menu item per command
 * placed between two separators. Each change to the list removes the earlier menu items and their
 * command binders and builds them again. The separators are then shown only when at least one item
 * exists. Dispose removes the items and stops listening to the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Windows.Controls.ActionCommands.Bindings;

namespace Welsario.MultiVox.Base.CustomCommands
{
    /// <summary>
    /// Action command that also carries a string Id given at construction.
    /// </summary>
    public class ActionCommandWithID: ActionCommand, IActionCommandWithID
    {
        public string Id { get; private set; }

        public ActionCommandWithID(Action action, string id)
            : base(action)
        {
            Id = id;
        }
    }

    /// <summary>
    /// Pairs a command with a Switcher; the binder below reads only Command and skips entries where
    /// it is null.
    /// </summary>
    public struct CustomItem
    {
        public ICommandBase Command { get; set; }
        public Switcher Switcher { get; set; }
    }

    public class CustomItemsHolder
    {
        public readonly ObservableCollection<CustomItem> CustomItems = new ObservableCollection<CustomItem>();
    }

    /// <summary>
    /// Keeps its own list of the items it inserted, so it can remove exactly those and leave other
    /// tool strip entries alone.
    /// </summary>
    public class ToolStripItemsHolderBinder: IDisposable
    {
        private readonly ToolStripItemCollection itemCollection;
        private readonly ToolStripSeparator separatorLeft, separatorRight;
        private readonly List<ToolStripItem> customToolStripItems = new List<ToolStripItem>();
        private DisposablesCollection itemsDisposablesCollection = new DisposablesCollection();
        private readonly ObservableCollection<CustomItem> items;
        public ToolStripItemsHolderBinder(ToolStripItemCollection itemCollection, ToolStripSeparator separatorLeft, ToolStripSeparator separatorRight, ObservableCollection<CustomItem> items)
        {
            this.separatorRight = separatorRight;
            this.separatorLeft = separatorLeft;
            this.itemCollection = itemCollection;
            this.items = items;

            items.CollectionChanged += items_CollectionChanged;
            RebuildItems();
            UpdateStates();
        }

        private void items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RebuildItems();
            UpdateStates();
        }

        private void RebuildItems()
        {
            foreach (ToolStripItem item in customToolStripItems)
            {
                itemCollection.Remove(item);
            }
            customToolStripItems.Clear();

            // The old binders are disposed and a fresh collection is made, so binders of removed
            // items do not outlive them.
            itemsDisposablesCollection.Dispose();
            itemsDisposablesCollection = new DisposablesCollection();

            // If separatorLeft is not in the collection, IndexOf gives -1 and items are inserted
            // from index 0.
            int leftSeparatorPosition = itemCollection.IndexOf(separatorLeft);
            foreach (CustomItem pair in items)
            {
                if(pair.Command != null)
                {
                    ToolStripMenuItem toolStripItem = new ToolStripMenuItem();
                    itemsDisposablesCollection.Add(new ToolStripItemCommandBinder(toolStripItem, pair.Command));

                    itemCollection.Insert(leftSeparatorPosition + 1, toolStripItem);
                    customToolStripItems.Add(toolStripItem);

                    // Moving the index on keeps list order: with separatorLeft at index 3, items A
                    // and B land at 4 and 5.
                    ++leftSeparatorPosition;
                }
            }
        }

        private void UpdateStates()
        {
            separatorLeft.Visible = separatorRight.Visible = customToolStripItems.Count > 0;
        }

        public void Dispose()
        {
            foreach (ToolStripItem item in customToolStripItems)
            {
                itemCollection.Remove(item);
            }
            customToolStripItems.Clear();

            itemsDisposablesCollection.Dispose();

            items.CollectionChanged -= items_CollectionChanged;
        }
    }
}
