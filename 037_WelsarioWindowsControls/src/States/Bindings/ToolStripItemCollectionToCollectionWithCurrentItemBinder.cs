/*
 * Mirrors a collection that has a current item into a menu's item list, and back. The constructor
 * builds one entry per collection item, then subscribes so that a new item list rebuilds every
 * entry and a new current item only re-checks them. Each entry keeps its value in Tag, and a click
 * writes that Tag back as the collection's current item.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework.States;

namespace Welsario.Windows.Controls.States.Bindings
{
   /// <summary>
   /// Keeps a list of menu entries, one per collection item, with the current item checked; a
   /// click on an entry makes its item current.
   /// </summary>
   public class ToolStripItemCollectionToCollectionWithCurrentItemBinder : IDisposable
   {
      readonly ToolStripItemCollection items;
      readonly ICollectionWithCurrentItem collection;
      readonly IStateInfoProvider infoProvider;

      public ICollectionWithCurrentItem Collection
      {
         get { return collection; }
      }

      public ToolStripItemCollectionToCollectionWithCurrentItemBinder(ToolStripItemCollection items, ICollectionWithCurrentItem collection, IStateInfoProvider infoProvider)
      {
         this.items = items;
         this.collection = collection;
         this.infoProvider = infoProvider;

         FillItems();

         collection.ItemsChanged += collection_ItemsChanged;
         collection.ItemObjectChanged += collection_ItemObjectChanged;
      }

      void FillItems()
      {
         // Handlers come off the old entries before Clear, so a removed entry can no longer write
         // to the collection; Clear also drops any entries that other code added to this list.
         foreach (ToolStripItem old in items)
            old.Click -= item_Click;
         items.Clear();

         // The image is optional and is set only when the info provider also implements
         // IImageStateProvider.
         IImageStateProvider imageProvider = infoProvider as IImageStateProvider;
         foreach (object value in collection.Items)
         {
            ToolStripMenuItem item = new ToolStripMenuItem(infoProvider.GetDisplayNameForValue(value));
            item.Tag = value;
            if (imageProvider != null)
               item.Image = imageProvider.GetImageForState(value);
            // The static Equals compares by value and handles null on either side, so a null
            // current item checks only a null value.
            item.Checked = Equals(value, collection.ItemObject);
            item.Click += item_Click;
            items.Add(item);
         }
      }

      void item_Click(object sender, EventArgs e)
      {
         collection.ItemObject = ((ToolStripItem)sender).Tag;
      }

      void collection_ItemsChanged(object sender, EventArgs e)
      {
         FillItems();
      }

      void collection_ItemObjectChanged(object sender, EventArgs e)
      {
         foreach (ToolStripItem item in items)
         {
            // Only menu items have Checked, so other kinds of entry in the list are skipped.
            if (item is ToolStripMenuItem)
               ((ToolStripMenuItem)item).Checked = Equals(item.Tag, collection.ItemObject);
         }
      }

      public void Dispose()
      {
         collection.ItemsChanged -= collection_ItemsChanged;
         collection.ItemObjectChanged -= collection_ItemObjectChanged;
         // Dispose leaves the entries in the list and only makes them inert.
         foreach (ToolStripItem item in items)
            item.Click -= item_Click;
      }
   }
}
