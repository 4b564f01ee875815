/*
 * Places menu items for commands, switchers and command collections into groups of strip
 * placements keyed by CommandPlacement, and removes them again. Init must run first, because every
 * add method looks up its key with the Dictionary indexer, which throws KeyNotFoundException for a
 * key Init did not supply. Each add creates one ToolStripMenuItem per strip placement under the
 * key and keeps its binder in a list. It then refreshes separators and the CheckVisibility hook.
 * Removal goes through the returned IDisposable or a public remove method. Either way, binders are
 * found by their bound object and their items are pulled out of whichever placement holds them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework.ActionCommands;
using System.Windows.Forms;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.Framework.States;
using Welsario.Windows.Controls.States.Bindings;

namespace Welsario.MultiVox.Base.Views
{
    /// <summary>
    /// Menu binds interface to the display state. Considers exhaustive set of commands and master-visibility
    /// </summary>
    public class MenuBinder
    {
        /// <summary>
        /// Returned by AddCommand. Disposing it drops every menu item bound to that command,
        /// including items added by other AddCommand calls for the same command.
        /// </summary>
        private class CommandRemover : IDisposable
        {
            #region Fields

            private readonly MenuBinder binder;
            private readonly ICommandBase command;

            #endregion

            #region Ctor and dtor

            public CommandRemover(ICommandBase command, MenuBinder binder)
            {
                this.command = command;
                this.binder = binder;
            }

            #endregion

            #region Methods

            public void Dispose()
            {
                binder.RemoveCommand(command);
            }

            #endregion
        }

        /// <summary>
        /// Returned by AddSwitcher and works like CommandRemover: every item bound to the switcher
        /// is removed.
        /// </summary>
        private class SwitcherRemover : IDisposable
        {
            #region Fields

            private readonly MenuBinder binder;
            private readonly Switcher switcher;

            #endregion

            #region Ctor and dtor

            public SwitcherRemover(Switcher switcher, MenuBinder binder)
            {
                this.switcher = switcher;
                this.binder = binder;
            }

            #endregion

            #region Methods

            public void Dispose()
            {
                binder.RemoveSwitcher(switcher);          
            }
            #endregion
        }

        /// <summary>
        /// Owns one collection menu item in a single strip placement. The constructor creates,
        /// binds and inserts the item, and Dispose takes it out again.
        /// </summary>
        private class CommandCollectionRemover : IDisposable
        {
            #region Fields

            private readonly StripItemPlacement stripItemPlacement;
            private readonly CommandCollection commandCollection;
            private readonly MenuBinder menuBinder;
            private readonly ToolStripMenuItem collectionItem = new ToolStripMenuItem();
            private readonly IDisposable binder;

            #endregion

            #region Ctor and dtor

            public CommandCollectionRemover(StripItemPlacement stripItemPlacement, CommandCollection commandCollection, MenuBinder menuBinder)
            {
                this.menuBinder = menuBinder;
                this.commandCollection = commandCollection;
                this.stripItemPlacement = stripItemPlacement;           
                binder = new ToolStripMenuItemCommandCollectionBinder(collectionItem, commandCollection);
                stripItemPlacement.AddItem(collectionItem);                
            }

            #endregion

            #region Methods

            /// <summary>
            /// Takes the item out before disposing its binder, then refreshes separators and
            /// visibility because the placement has just lost an entry.
            /// </summary>
            public void Dispose()
            {
                stripItemPlacement.RemoveItem(collectionItem);
                binder.Dispose();
                menuBinder.CheckSeparators();
                menuBinder.CheckVisibility();
            }

            #endregion
        }

        #region Fields

        /// <summary>
        /// Maps each logical placement to one or more strip placements, so one command can appear
        /// in several menus at once.
        /// </summary>
        private readonly Dictionary<CommandPlacement, StripItemPlacement[]> placements = new Dictionary<CommandPlacement, StripItemPlacement[]>();

        /// <summary>
        /// These lists are the only record of what was added, and removal searches them by bound
        /// object.
        /// </summary>
        private readonly List<ToolStripItemCommandBinder> command_binders = new List<ToolStripItemCommandBinder>();
        private readonly List<ToolStripMenuItemToCollectionWithCurrentItemBinder> coll_binders = new List<ToolStripMenuItemToCollectionWithCurrentItemBinder>();
        private readonly List<ToolStripMenuItemSwitcherBinder> switcher_binders = new List<ToolStripMenuItemSwitcherBinder>();
      
        #endregion

        #region Methods

        /// <summary>
        /// Copies the entries rather than keeping the caller's dictionary, so later changes to that
        /// dictionary do not alter placements. Entries from an earlier Init are cleared first.
        /// </summary>
        public void Init(Dictionary<CommandPlacement, StripItemPlacement[]> placements)
        {
            this.placements.Clear();

            foreach (var kvp in placements)
            {
                this.placements.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Asks every strip placement in every group to re-evaluate its separators.
        /// </summary>
        internal void CheckSeparators()
        {
            foreach (var item in placements.SelectMany(w => w.Value))
            {
                item.CheckSeparators();
            }
        }

        /// <summary>
        /// Adds one item and one binder per strip placement under the key. For example, a key
        /// mapped to two strip placements yields two items bound to the same command.
        /// </summary>
        public IDisposable AddCommand(ICommandBase command, CommandPlacement placement)
        {
            foreach (var item in placements[placement])
            {
                var tsi = new ToolStripMenuItem();
                var b = new ToolStripItemCommandBinder(tsi, command);
                item.AddItem(tsi);
                command_binders.Add(b);
            }
            CheckSeparators();
            CheckVisibility();
            return new CommandRemover(command, this);
        }

        /// <summary>
        /// Returns true when at least one binder matched. The matches are copied to an array first
        /// because the loop removes them from command_binders while iterating.
        /// </summary>
        private bool RemoveCommand(ICommandBase command)
        {
            var result = false;
            
            var bs = command_binders
                .Where(w => w.Command == command)
                .ToArray();
            
            foreach (var item in bs)
            {
                var b = item;
                
                // Searches all placements rather than one key, since a binder does not record
                // where its item was placed.
                foreach (var placement in placements.SelectMany(w => w.Value).Where(w => w.Items.Contains(b.Item)))
                {
                    placement.RemoveItem(b.Item);                    
                }
                b.Dispose();
                command_binders.Remove(b);
                result = true;
            }
            
            CheckSeparators();
            CheckVisibility();
            return result;
        }

        public IDisposable AddSwitcher(Switcher switcher, CommandPlacement placement)
        {
            foreach (var item in placements[placement])
            {
                var tsi = new ToolStripMenuItem();
                var b = new ToolStripMenuItemSwitcherBinder(tsi, switcher);
                item.AddItem(tsi);
                switcher_binders.Add(b);
            }

            CheckSeparators();
            CheckVisibility();

            return new SwitcherRemover(switcher, this);
        }

        /// <summary>
        /// Unlike RemoveCommand, this does not report whether anything was found.
        /// </summary>
        private void RemoveSwitcher(Switcher switcher)
        {
            var bs = switcher_binders.Where(w => w.Switcher == switcher).ToArray();
            foreach (var item in bs)
            {
                var b = item;
                foreach (var placement in placements.SelectMany(w => w.Value).Where(w => w.Items.Contains(b.Item)))
                {
                    placement.RemoveItem(b.Item);
                }
                b.Dispose();
                switcher_binders.Remove(b);
            }
            CheckSeparators();
            CheckVisibility();
        }

        /// <summary>
        /// Each strip placement gets its own CommandCollectionRemover, which inserts its item at
        /// once; the returned collection holds one remover per strip placement.
        /// </summary>
        public IDisposable AddCommandCollection(CommandCollection commandCollection, CommandPlacement placement)
        {
            var dcoll = new DisposablesCollection();

            foreach (var item in placements[placement])
            {
                dcoll.Add(new CommandCollectionRemover(item, commandCollection, this));
            }
            CheckSeparators();
            CheckVisibility();            

            return dcoll;
        }

        /// <summary>
        /// Returns nothing, so these items can only be taken out by calling
        /// RemoveCollectionWithCurrentItem with the same collection instance.
        /// </summary>
        public void AddCollectionWithCurrentItem(ICollectionWithCurrentItem collection, CommandPlacement placement, IStateInfoProvider stateInfoProvider)
        {
            foreach (var item in placements[placement])
            {
                var tsi = new ToolStripMenuItem();
                var b = new ToolStripMenuItemToCollectionWithCurrentItemBinder(tsi, collection, stateInfoProvider);
                item.AddItem(tsi);
                coll_binders.Add(b);
            }
            CheckSeparators();
            CheckVisibility();
        }

        /// <summary>
        /// Returns false when no item was bound to the collection. Separators and visibility are
        /// refreshed either way.
        /// </summary>
        public bool RemoveCollectionWithCurrentItem(ICollectionWithCurrentItem collection)
        {
            var result = false;
            var bs = coll_binders.Where(w => w.Collection == collection).ToArray();
            foreach (var item in bs)
            {
                var b = item;
                foreach (var placement in placements.SelectMany(w => w.Value).Where(w => w.Items.Contains(b.Item)))
                {
                    placement.RemoveItem(b.Item);
                }
                b.Dispose();
                coll_binders.Remove(b);
                result = true;
            }
            CheckSeparators();
            CheckVisibility();
            return result;
        }

        /// <summary>
        /// Runs after every add and every removal, including removals through
        /// CommandCollectionRemover, so an override sees each change to the set of items.
        /// </summary>
        protected virtual void CheckVisibility()
        {
            //Nothing by default - overridden in derived classes
        }
        #endregion
    }
}
