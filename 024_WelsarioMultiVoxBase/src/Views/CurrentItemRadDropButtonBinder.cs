/*
 * Binds a command bar drop-down button's items to a collection with a current item through the
 * base binder, and labels the button from the info provider.
 */
namespace Welsario.MultiVox.Base.Views {
    using System.Windows.Forms;
    using Welsario.Framework.States;
    using Telerik.WinControls.UI;

    public class CurrentItemRadDropButtonBinder : RadItemOwnerCollectionCollectionWithCurrentItemBinder {
        private readonly CommandBarDropDownButton dropDownButton;
        public CommandBarDropDownButton DropDownButton { get { return dropDownButton; } }
        public CurrentItemRadDropButtonBinder(CommandBarDropDownButton dropDownButton, Welsario.Framework.States.ICollectionWithCurrentItem collection, Welsario.Framework.States.IStateInfoProvider infoProvider) 
            :base(dropDownButton.Items, collection, infoProvider) {
            this.dropDownButton = dropDownButton;
            // The button's text and tooltip both show the provider's display name.
            this.dropDownButton.ToolTipText = this.dropDownButton.Text = infoProvider.DisplayName;

            // The image is set only when the provider is an image provider with a non-null image;
            // otherwise the button keeps its existing image.
            if ((infoProvider is IImageStateProvider) && ((IImageStateProvider)infoProvider).Image != null) {
                this.dropDownButton.Image = ((IImageStateProvider)infoProvider).Image;
            }
        }
    }
}
