/*
 * Binds a list control to a collection with a current item of a reference type, in both
 * directions, using each item itself as its list entry's value. ItemsChanged rebuilds all entries.
 * The list's selected value becomes the current item, and a new current item is set as the list's
 * selected value. Each side's handler is detached while the other side is written, so updates do
 * not echo.
 */
using System;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class RadListCollectionWithCurrentItemBinder<T> : IDisposable where T: class
    {
        private readonly RadListControl radListBox;
        private readonly ICollectionWithCurrentItem<T> collection;
        private readonly IStateInfoProvider<T> stateProvider;

        public RadListCollectionWithCurrentItemBinder(RadListControl radListBox, ICollectionWithCurrentItem<T> collection, 
            IStateInfoProvider<T> stateProvider)
        {
            this.stateProvider = stateProvider;
            this.collection = collection;
            this.radListBox = radListBox;
            radListBox.SelectedValueChanged += radListBox_SelectedValueChanged;
            collection.ItemChanged += collection_ItemChanged;
            collection.ItemsChanged += collection_ItemsChanged;
            UpdateItems();
        }

        /// <summary>
        /// The as-cast gives null when no entry is selected or the value is not a T, so the current
        /// item then becomes null.
        /// </summary>
        private void radListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            collection.ItemChanged -= collection_ItemChanged;
            collection.Item = radListBox.SelectedValue as T;
            collection.ItemChanged += collection_ItemChanged;
        }

        private void collection_ItemsChanged(object sender, EventArgs e)
        {
            UpdateItems();
        }

        private void collection_ItemChanged(object sender, EventArgs e)
        {
            radListBox.SelectedValueChanged -= radListBox_SelectedValueChanged;
            radListBox.SelectedValue = collection.Item;
            radListBox.SelectedValueChanged += radListBox_SelectedValueChanged;
        }

        /// <summary>
        /// Each entry carries the item as both Value and Tag, with text from the state provider.
        /// After refilling, the current item is reselected by value with the list handler still
        /// detached, so the rebuild writes nothing back.
        /// </summary>
        private void UpdateItems()
        {
            radListBox.SelectedValueChanged -= radListBox_SelectedValueChanged;
            radListBox.Items.Clear();
            foreach (var item in collection.Items)
            {
                radListBox.Items.Add(new RadListDataItem(stateProvider.GetDisplayNameForValue(item),
                    item) {Tag = item});
            }
            radListBox.SelectedValue = collection.Item;
            radListBox.SelectedValueChanged += radListBox_SelectedValueChanged;
        }

        public void Dispose()
        {
            radListBox.SelectedValueChanged -= radListBox_SelectedValueChanged;
            collection.ItemChanged -= collection_ItemChanged;
            collection.ItemsChanged -= collection_ItemsChanged;
        }
    }
}
