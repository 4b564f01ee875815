/*
 * Fills a menu item's drop-down with one checkable sub-item per collection value and checks the
 * one equal to the current item. The parent's text comes from the info provider when that provider
 * has a display name. Only ItemsChanged is handled, so the checks are recomputed on each rebuild.
 */
using System;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class RadMenuItemCollectionWithCurrentItemBinder : IDisposable
    {
        private readonly RadMenuItem item;
        private readonly ICollectionWithCurrentItem collection;
        private readonly IStateInfoProvider infoProvider;
        public RadMenuItemCollectionWithCurrentItemBinder(RadMenuItem item, ICollectionWithCurrentItem collection, 
            IStateInfoProvider infoProvider)
        {
            this.item = item;
            this.collection = collection;
            this.infoProvider = infoProvider;
            if (infoProvider.DisplayName != null)
            {
                item.Text = infoProvider.DisplayName;
            }
            collection.ItemsChanged += collection_ItemsChanged;
            // The drop-down is filled now from the values the collection already holds, and
            // rebuilt on each ItemsChanged.
            item.DropDown.Items.Clear();
            collection_ItemsChanged(collection, EventArgs.Empty);
        }

        /// <summary>
        /// Clears and re-adds every sub-item, each holding its value in Tag. A null current item
        /// checks none. With duplicate equal values, each of them is checked.
        /// </summary>
        private void collection_ItemsChanged(object sender, EventArgs e)
        {
            item.DropDown.Items.Clear();
            foreach(var i in collection.Items)
            {
                var mi = new RadMenuItem();
                mi.Tag = i;
                mi.Text = infoProvider.GetDisplayNameForValue(i);
                mi.CheckOnClick = true;
                if (collection.ItemObject != null && collection.ItemObject.Equals(i))
                {
                    mi.IsChecked = true;
                }
                item.DropDown.Items.Add(mi);
            }
        }

        public void Dispose()
        {
            collection.ItemsChanged -= collection_ItemsChanged;
        }
    }
}
