/*
 * Keeps a menu item's drop-down in step with a CommandCollection: the constructor sets the caption
 * from the collection name, subscribes to CommandsChanged and builds the drop-down once. Each
 * later change rebuilds the whole list, first disposing the per-command binders kept in the child
 * items' Tags; Dispose runs that same cleanup and then unsubscribes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Framework.ActionCommands;
using Welsario.Windows.Controls.ActionCommands.Bindings;

namespace Welsario.Windows.Controls.States.Bindings {
   public class ToolStripMenuItemCommandCollectionBinder : IDisposable {
      readonly CommandCollection commandCollection;
      readonly ToolStripMenuItem toolStripItem;

      public ToolStripMenuItemCommandCollectionBinder(ToolStripMenuItem toolStripItem, CommandCollection commandCollection) {
         this.toolStripItem = toolStripItem;
         this.commandCollection = commandCollection;

         toolStripItem.Text = commandCollection.CollectionName;
         commandCollection.CommandsChanged += new EventHandler(commandCollection_CommandsChanged);

         this.RebuildDropDown();
      }

      void commandCollection_CommandsChanged(object sender, EventArgs e) {
          this.RebuildDropDown();
      }

      void RebuildDropDown() {
         this.RemoveOldItems();

         // A null entry becomes a separator; any other command gets its own menu item, whose
         // ToolStripItemCommandBinder is kept in Tag so RemoveOldItems can find and dispose it
         // later.
         foreach(ICommandBase command in commandCollection.Commands) {
            if(command == null) {
               toolStripItem.DropDownItems.Add(new ToolStripSeparator());
            } else {
               // This local hides the field of the same name, so the parent menu item is reached
               // only through this.toolStripItem below.
               var toolStripItem = new ToolStripMenuItem();
               toolStripItem.Tag = new ToolStripItemCommandBinder(toolStripItem, command);
               this.toolStripItem.DropDownItems.Add(toolStripItem);
            }
         }

         // Length counts null entries too, so a collection of only separators leaves the parent
         // enabled; only an empty collection disables it.
         this.toolStripItem.Enabled = (commandCollection.Commands.Length > 0);
      }

      void RemoveOldItems() {
         // Remove the old items
         foreach(IDisposable disposable in from w in toolStripItem.DropDownItems.OfType<ToolStripMenuItem>()
                                           select w.Tag into del
                                           where del is IDisposable
                                           select (IDisposable) del) {
            disposable.Dispose();
         }
         
         // Binders are disposed before Clear because, once the items are gone, their Tags can no
         // longer be reached from the drop-down.
         toolStripItem.DropDownItems.Clear();
      }

      public void Dispose() {
         this.RemoveOldItems();

         // Removing a freshly created delegate works because delegates with the same target and
         // method compare equal.
         commandCollection.CommandsChanged -= new EventHandler(commandCollection_CommandsChanged);
      }
   }


}
