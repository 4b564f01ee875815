/*
 * Keeps a ComboBox's selected entry and a collection's current item in sync, in both directions.
 * Each collection item is wrapped in a StubObject, whose display text comes from the info
 * provider. When one side changes, the binder detaches the handler for the other side while it
 * applies the change, so the update does not echo back. Dispose removes all three subscriptions.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework.States;

namespace Welsario.Windows.Controls.States.Bindings
{
  public class ComboBoxCollectionWithCurrentItemBinder: IDisposable
  {
    /// <summary>
    /// Wrapper whose DisplayName is shown because DisplayMember is set to "DisplayName".
    /// </summary>
    private class StubObject
    {
      public object Object { get; set; }
      public string DisplayName { get; set; }
    }

    private readonly ComboBox comboBox;
    private readonly ICollectionWithCurrentItem collection;
    private readonly IStateInfoProvider infoProvider;

    public ComboBoxCollectionWithCurrentItemBinder(ComboBox comboBox, ICollectionWithCurrentItem collection, IStateInfoProvider infoProvider)
    {
      this.comboBox = comboBox;
      this.collection = collection;
      this.infoProvider = infoProvider;

      // DropDownList lets the user pick only from the listed entries, with no free text.
      comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox.DisplayMember = "DisplayName";

      // Fills the list before subscribing to SelectedValueChanged, so the first selection does not
      // write back into the collection.
      FillList();

      collection.ItemObjectChanged += collection_ItemChanged;
      collection.ItemsChanged += collection_ItemsChanged;
      comboBox.SelectedValueChanged += dropDownList_SelectedValueChanged;
    }

    void collection_ItemsChanged(object sender, EventArgs e)
    {
      comboBox.SelectedValueChanged -= dropDownList_SelectedValueChanged;
      FillList();
      comboBox.SelectedValueChanged += dropDownList_SelectedValueChanged;
    }

    private void FillList()
    {
      comboBox.Items.Clear();
      foreach (object item in collection.Items)
      {
        StubObject stube = new StubObject()
        {
          Object = item,
          DisplayName = infoProvider.GetDisplayNameForValue(item)
        };
        comboBox.Items.Add(stube);
        // A null item is selected when the collection's current item is also null.
        if (item != null)
        {
          if (item.Equals(collection.ItemObject))
            comboBox.SelectedItem = stube;
        }
        else
          if (item == null && collection.ItemObject == null)
            comboBox.SelectedItem = stube;
      }
    }

    void dropDownList_SelectedValueChanged(object sender, EventArgs e)
    {
      collection.ItemObjectChanged -= collection_ItemChanged;
      // When nothing is selected, the collection's current item is left unchanged.
      if (comboBox.SelectedItem != null)
        collection.ItemObject = ((StubObject)comboBox.SelectedItem).Object;
      collection.ItemObjectChanged += collection_ItemChanged;
    }

    void collection_ItemChanged(object sender, EventArgs e)
    {
      comboBox.SelectedValueChanged -= dropDownList_SelectedValueChanged;
      foreach (object item in comboBox.Items)
      {
        // Entries wrapping null are skipped. If no entry matches, the previous selection stays.
        if (((StubObject)item).Object != null && ((StubObject)item).Object.Equals(collection.ItemObject))
          comboBox.SelectedItem = item;
      }
      comboBox.SelectedValueChanged += dropDownList_SelectedValueChanged;
    }

    public void Dispose()
    {
      collection.ItemsChanged -= collection_ItemsChanged;
      collection.ItemObjectChanged -= collection_ItemChanged;
      comboBox.SelectedValueChanged -= dropDownList_SelectedValueChanged;
    }
  }
}
