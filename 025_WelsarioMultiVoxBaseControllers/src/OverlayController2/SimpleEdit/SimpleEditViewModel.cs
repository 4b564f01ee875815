/*
 * Backs the overlay editor. It lists the preset names from storage, selects the first one and
 * exposes that preset's overlay source as editable text. Choosing another name reloads the text
 * from the selected preset. Save stores the current text as a new StorageOverlay under the
 * selected name.
 */
using Welsario.Configuration.Data;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.MultiVox.Base.PresetManagement;
using Welsario.MultiVox.Configuration;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.OverlayController2.SimpleEdit
{
    public class SimpleEditViewModel
    {
        readonly IPresetStorage<StorageOverlay> presetStorage;
        readonly CollectionWithCurrentItem<string> overlaysItems = new CollectionWithCurrentItem<string>();
        public CollectionWithCurrentItem<string> OverlaysItems { get { return overlaysItems; } }

        readonly CurrentItemState<string> currentOverlay = new CurrentItemState<string>();
        public CurrentItemState<string> CurrentOverlay { get { return currentOverlay; } }

        readonly ActionCommand saveCommand;
        public ActionCommand SaveCommand { get { return saveCommand; } }

        public SimpleEditViewModel(IPresetStorage<StorageOverlay> presetStorage)
        {
            this.presetStorage = presetStorage;
            // The names come from the storage's keys. With no presets, the selection stays null,
            // the text is left unset and Save starts disabled.
            overlaysItems.AddItems(presetStorage.Presets.Keys);
            overlaysItems.Item = overlaysItems.FirstOrDefault();
            if (overlaysItems.Item != null)
                currentOverlay.Item = presetStorage.Presets[overlaysItems.Item].OverlaySource;

            saveCommand = new ActionCommand(Save) { Name = "Save overlay", CanExecute = overlaysItems.Item != null };

            overlaysItems.ItemChanged += overlaysItems_ItemChanged;
        }

        void overlaysItems_ItemChanged(object sender, EventArgs e)
        {
            // Save is allowed only while a name is selected. Clearing the selection also clears
            // the text to "".
            saveCommand.CanExecute = overlaysItems.Item != null;
            if (overlaysItems.Item != null)
                currentOverlay.Item = presetStorage.Presets[overlaysItems.Item].OverlaySource;
            else
                currentOverlay.Item = "";
        }


        void Save()
        {
            // Whatever text is current gets written under the selected name, which replaces that
            // preset's stored source.
            presetStorage.SavePreset(overlaysItems.Item, new StorageOverlay(currentOverlay.Item));
        }

    }
}
