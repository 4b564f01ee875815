using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public partial class CurrentItemRadDropDownBinder<T>
    {
        /// <summary>
        /// Refills the list with the collection's items, named by toNameConverter, and selects the
        /// current item.
        /// </summary>
        private void FillList()
        {
            dropDownList.Items.Clear();
            foreach (var item in collection.Items)
            {
                var listItem = new RadListDataItem(toNameConverter(item), item);
                dropDownList.Items.Add(listItem);
                if (item != null && item.Equals(collection.Item))
                    dropDownList.SelectedItem = listItem;
            }
        }
    }
}
