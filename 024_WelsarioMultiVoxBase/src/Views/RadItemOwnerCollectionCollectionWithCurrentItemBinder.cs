/*
 * Fills an item collection, such as a menu's items, with one checkable menu item per value of a
 * collection with a current item, and keeps the check mark on the current item. The list is
 * rebuilt at construction and on each ItemsChanged. A change of the current item recomputes every
 * check. Checking a menu item makes its Tag the current item.
 */
using System;
using System.Linq;
using Welsario.Framework.States;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class RadItemOwnerCollectionCollectionWithCurrentItemBinder : IDisposable
    {
        private readonly ICollectionWithCurrentItem collection;
        private readonly IStateInfoProvider infoProvider;
        private readonly RadItemOwnerCollection ownerCollection;

        public ICollectionWithCurrentItem Collection
        {
            get
            {
                return collection;
            }
        }

        public RadItemOwnerCollectionCollectionWithCurrentItemBinder(RadItemOwnerCollection ownerCollection, 
            ICollectionWithCurrentItem collection, IStateInfoProvider infoProvider)
        {
            this.ownerCollection = ownerCollection;
            this.collection = collection;
            this.infoProvider = infoProvider;
            collection.ItemsChanged += collection_ItemsChanged;
            collection.ItemObjectChanged += collection_ItemObjectChanged;
            UpgradeList();
        }

        private void collection_ItemObjectChanged(object sender, EventArgs e)
        {
            UpdateChecked();
        }

        private void collection_ItemsChanged(object sender, EventArgs e)
        {
            UpgradeList();
        }

        /// <summary>
        /// Clears the whole owner collection first, so any other items it held are removed as well.
        /// Each menu item's Tag is the collection value and its text comes from the info provider.
        /// Checks are set afterwards by UpdateChecked.
        /// </summary>
        private void UpgradeList()
        {
            ownerCollection.Clear();
            foreach (var item in collection.Items)
            {
                var menuItem = new RadMenuItem { Text = infoProvider.GetDisplayNameForValue(item), CheckOnClick = true,
                Tag = item};
                menuItem.ToggleStateChanged += item_ToggleStateChanged;
                ownerCollection.Add(menuItem);
            }
            UpdateChecked();
        }

        /// <summary>
        /// Only a checked item writes. Unchecking is ignored, so clicking the checked item again
        /// leaves the current item as it is.
        /// </summary>
        private void item_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            var menuItem = (RadMenuItem)sender;
            if (menuItem.IsChecked)
            {
                this.collection.ItemObject = menuItem.Tag;
            }
        }

        /// <summary>
        /// Handlers are detached while IsChecked is set, so these programmatic checks do not write
        /// back to the collection.
        /// </summary>
        private void UpdateChecked()
        {
            foreach (var item in ownerCollection.OfType<RadMenuItem>())
            {
                item.ToggleStateChanged -= item_ToggleStateChanged;
                // Every Tag comes from collection.Items. A null entry there is never checked.
                item.IsChecked = item.Tag != null && item.Tag.Equals(collection.ItemObject);
                item.ToggleStateChanged += item_ToggleStateChanged;
            }
        }

        public void Dispose()
        {
            collection.ItemsChanged -= collection_ItemsChanged;
            collection.ItemObjectChanged -= collection_ItemObjectChanged;
        }
    }
}
