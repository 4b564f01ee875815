/*
 * Binds a menu item's drop-down to a collection with a current item by handing the item's
 * DropDownItems to ToolStripItemCollectionToCollectionWithCurrentItemBinder, then labels the item
 * from the info provider.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework.States;

namespace Welsario.Windows.Controls.States.Bindings
{
   public class ToolStripMenuItemToCollectionWithCurrentItemBinder : IDisposable
   {
      readonly ToolStripMenuItem item;
      readonly ToolStripItemCollectionToCollectionWithCurrentItemBinder toCollectionBinder;

      public ToolStripMenuItem Item
      {
         get { return item; }
      }
      public ICollectionWithCurrentItem Collection
      {
         get { return toCollectionBinder.Collection; }
      }

      public ToolStripMenuItemToCollectionWithCurrentItemBinder(ToolStripMenuItem item, ICollectionWithCurrentItem collection, IStateInfoProvider infoProvider)
      {
         this.item = item;
         toCollectionBinder = new ToolStripItemCollectionToCollectionWithCurrentItemBinder(item.DropDownItems, collection, infoProvider);

         // A null display name keeps the item's existing text, and the image is replaced only when
         // the provider offers a non-null one.
         if (infoProvider.DisplayName != null)
         {
            item.Text = infoProvider.DisplayName;
         }

         if (infoProvider is IImageStateProvider && ((IImageStateProvider)infoProvider).Image != null)
         {
            item.Image = ((IImageStateProvider)infoProvider).Image;
         }
      }


      public void Dispose()
      {

      }
   }
}
