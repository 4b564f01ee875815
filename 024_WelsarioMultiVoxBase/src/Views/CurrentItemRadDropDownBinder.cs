/*
 * Binds a drop-down list to a typed collection with a current item, in both directions. The list
 * is filled at construction and refilled on ItemsChanged with the selection handler detached.
 * Picking an entry sets the collection's Item. An ItemChanged event moves the selection to the
 * entry whose Value equals the new item.
 */
using System;
using Welsario.Framework;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public partial class CurrentItemRadDropDownBinder<T> : IDisposable
    {
        private readonly RadDropDownList dropDownList;
        private readonly ICollectionWithCurrentItem<T> collection;
        private readonly Func<T,string> toNameConverter;

        /// <summary>
        /// Filling happens before any handler is attached, so the initial fill writes nothing back
        /// to the collection.
        /// </summary>
        public CurrentItemRadDropDownBinder(RadDropDownList dropDownList, ICollectionWithCurrentItem<T> collection,
            Func<T, string> toNameConverter)
        {
            this.toNameConverter = toNameConverter;
            this.dropDownList = dropDownList;
            this.collection = collection;
            FillList();
            collection.ItemChanged += collection_ItemChanged;
            collection.ItemsChanged += collection_ItemsChanged;
            dropDownList.SelectedValueChanged += dropDownList_SelectedValueChanged;
        }

        private void collection_ItemsChanged(object sender, EventArgs e)
        {
            dropDownList.SelectedValueChanged -= dropDownList_SelectedValueChanged;
            FillList();
            dropDownList.SelectedValueChanged += dropDownList_SelectedValueChanged;
        }

        /// <summary>
        /// With no selected entry the collection is left as it is. The cast assumes that each
        /// entry's Value holds a T. ItemChanged is detached around the write so that the write does
        /// not re-select the list.
        /// </summary>
        private void dropDownList_SelectedValueChanged(object sender, EventArgs e)
        {
            collection.ItemChanged -= collection_ItemChanged;
            if (dropDownList.SelectedItem != null)
                collection.Item = (T)dropDownList.SelectedItem.Value;
            collection.ItemChanged += collection_ItemChanged;
        }

        /// <summary>
        /// Every entry whose Value equals the current item is selected in turn, so the last match
        /// wins. A null current item, or no match, leaves the selection unchanged.
        /// </summary>
        private void collection_ItemChanged(object sender, EventArgs e)
        {
            dropDownList.SelectedValueChanged -= dropDownList_SelectedValueChanged;
            foreach (var radListDataItem in dropDownList.Items)
            {
                if (radListDataItem.Value != null && radListDataItem.Value.Equals(collection.Item))
                {
                    dropDownList.SelectedItem = radListDataItem;
                }
            }
            dropDownList.SelectedValueChanged += dropDownList_SelectedValueChanged;
        }

        public void Dispose()
        {
            collection.ItemsChanged -= collection_ItemsChanged;
            collection.ItemChanged -= collection_ItemChanged;
            dropDownList.SelectedValueChanged -= dropDownList_SelectedValueChanged;
        }
    }
}
