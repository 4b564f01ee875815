/*
 * Keeps a command-bar drop-down list and a collection with a current item in step, in both
 * directions. The constructor wires three handlers and fills the list. Each ItemsChanged rebuilds
 * the list. Picking an entry writes that entry's Tag back as the current item. A change of the
 * current item moves the list's selection. Each handler that writes to the other side first
 * detaches the handler that would react to that write and reattaches it afterwards, so a change
 * never echoes back. Dispose detaches all three handlers.
 */
using System;
using Welsario.Framework;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class CommandBarDropDownListCollectionWithCurrentItemBinder : IDisposable
    {
        private readonly CommandBarDropDownList dropDownList;
        private readonly ICollectionWithCurrentItem collectionWithCurrentItem;
        private readonly IStateInfoProvider stateInfoProvider;
        /// <summary>
        /// The handlers are attached before the first UpdateList. That method detaches the list
        /// handler while filling, so the initial fill leaves the collection's current item
        /// untouched.
        /// </summary>
        public CommandBarDropDownListCollectionWithCurrentItemBinder(CommandBarDropDownList dropDownList, ICollectionWithCurrentItem collectionWithCurrentItem, 
            IStateInfoProvider stateInfoProvider)
        {
            this.dropDownList = dropDownList;
            this.collectionWithCurrentItem = collectionWithCurrentItem;
            this.stateInfoProvider = stateInfoProvider;
            dropDownList.SelectedIndexChanged += dropDownList_SelectedIndexChanged;
            collectionWithCurrentItem.ItemObjectChanged += collectionWithCurrentItem_ItemObjectChanged;
            collectionWithCurrentItem.ItemsChanged += collectionWithCurrentItem_ItemsChanged;
            UpdateList();
        }

        private void collectionWithCurrentItem_ItemsChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// The whole list is scanned, and every entry whose Tag equals the current item is selected
        /// in turn. With duplicates the last match wins. With no match the old selection stays.
        /// </summary>
        private void collectionWithCurrentItem_ItemObjectChanged(object sender, EventArgs e)
        {
            dropDownList.SelectedIndexChanged -= dropDownList_SelectedIndexChanged;
            foreach (var listDataItem in dropDownList.Items)
            {
                // The Tag is null only when the collection holds a null item; such entries are
                // skipped, as in UpdateList.
                if (listDataItem.Tag != null && listDataItem.Tag.Equals(collectionWithCurrentItem.ItemObject))
                {
                    dropDownList.SelectedItem = listDataItem;
                }
            }
            dropDownList.SelectedIndexChanged += dropDownList_SelectedIndexChanged;
        }

        /// <summary>
        /// An empty selection sets the current item to null. Otherwise the entry's Tag, which is
        /// the collection item it was built from, becomes current. The collection's handler is
        /// detached meanwhile, so the new value is not pushed back into the list.
        /// </summary>
        private void dropDownList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            collectionWithCurrentItem.ItemObjectChanged -= collectionWithCurrentItem_ItemObjectChanged;
            if (dropDownList.SelectedItem == null)
            {
                collectionWithCurrentItem.ItemObject = null;
            }
            else
            {
                collectionWithCurrentItem.ItemObject = dropDownList.SelectedItem.Tag;
            }
            collectionWithCurrentItem.ItemObjectChanged += collectionWithCurrentItem_ItemObjectChanged;
        }

        /// <summary>
        /// Rebuilds every entry from collection.Items, taking the text from the state info provider
        /// and keeping the item itself as Tag. The entry equal to the current item is selected. The
        /// list handler is off for the whole rebuild, so clearing the list does not null the
        /// current item.
        /// </summary>
        private void UpdateList()
        {
            dropDownList.SelectedIndexChanged -= dropDownList_SelectedIndexChanged;
            dropDownList.Items.Clear();
            foreach (var item in collectionWithCurrentItem.Items)
            {
                var li = new RadListDataItem(stateInfoProvider.GetDisplayNameForValue(item)) { Tag = item };
                dropDownList.Items.Add(li);
                if (item != null && item.Equals(collectionWithCurrentItem.ItemObject))
                {
                    dropDownList.SelectedItem = li;
                }
            }
            dropDownList.SelectedIndexChanged += dropDownList_SelectedIndexChanged;
        }


        public void Dispose()
        {
            dropDownList.SelectedIndexChanged -= dropDownList_SelectedIndexChanged;
            collectionWithCurrentItem.ItemObjectChanged -= collectionWithCurrentItem_ItemObjectChanged;
            collectionWithCurrentItem.ItemsChanged -= collectionWithCurrentItem_ItemsChanged;
        }
    }
}
