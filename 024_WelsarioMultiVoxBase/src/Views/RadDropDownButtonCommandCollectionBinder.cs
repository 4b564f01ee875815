/*
 * Fills a RadDropDownButton's items from a CommandCollection through
 * RadItemOwnerCollectionCommandCollectionBinder and names the button after the collection. The
 * button is enabled only while the collection holds at least one non-null command, and this is
 * re-evaluated on every CommandsChanged.
 */
using System;
using System.Linq;
using Telerik.WinControls.UI;
using Welsario.Framework.ActionCommands;

namespace Welsario.MultiVox.Base.Views
{
    /// <summary>
    /// RadDropDownButtonCommandCollectionBinder binds RadDropDownButton to CommandCollection
    /// </summary>
    public class RadDropDownButtonCommandCollectionBinder : IDisposable
    {
        private readonly RadDropDownButton button;
        private readonly RadItemOwnerCollectionCommandCollectionBinder radItemsBinder;
        private readonly CommandCollection commandCollection;

        public RadDropDownButtonCommandCollectionBinder(RadDropDownButton button, CommandCollection commandCollection)
        {
            this.button = button;

            this.commandCollection = commandCollection;
            // The name is read once, so a later change to CollectionName is not shown.
            button.Text = commandCollection.CollectionName;

            radItemsBinder = new RadItemOwnerCollectionCommandCollectionBinder(button.Items, commandCollection);
                                 
            commandCollection.CommandsChanged += commandCollection_CommandsChanged;
            UpdateState();
        }

        private void commandCollection_CommandsChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void UpdateState()
        {
            // Example: commands [null, null] disable the button, [null, cmd] enables it, and an
            // empty list disables it.
            button.Enabled = commandCollection.Commands.Where(w => w != null).Count() > 0;
        }

        #region IDisposable Members

        /// <summary>
        /// Stops listening first, then disposes the item binder created in the constructor.
        /// </summary>
        public void Dispose()
        {
            commandCollection.CommandsChanged -= commandCollection_CommandsChanged;
            radItemsBinder.Dispose();
        }

        #endregion
    }

}
