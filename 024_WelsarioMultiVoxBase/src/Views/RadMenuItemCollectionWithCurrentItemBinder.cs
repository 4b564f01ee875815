using System;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    /// <summary>
    /// Fills a menu item's drop-down with checkable entries, one per collection value. The entries
    /// are rebuilt only on ItemsChanged, so the check marks do not follow later changes to the
    /// current item.
    /// </summary>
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
            // A null DisplayName leaves the menu's existing text as it is.
            if (infoProvider.DisplayName != null)
            {
                item.Text = infoProvider.DisplayName;
            }
            collection.ItemsChanged += collection_ItemsChanged;
            // The drop-down starts empty. It is filled only after the first ItemsChanged, even if
            // the collection already holds values.
            item.DropDown.Items.Clear();
        }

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
