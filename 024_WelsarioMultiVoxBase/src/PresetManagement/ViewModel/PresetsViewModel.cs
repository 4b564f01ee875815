/*
 * Keeps a name-sorted list of presets in step with a shared state object and exposes Save, Save
 * As, Rename and Delete as commands. Selecting a preset pushes its value into the state. When the
 * state changes elsewhere, the first preset equal to it is selected again. Each direction detaches
 * the opposite handler while it writes, so the two events don't feed back into each other. After
 * each storage change, the list is reloaded, the command states are recomputed, and a menu is
 * rebuilt with one command per preset followed by the edit commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Welsario.Framework;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.ActionCommands.Commands;
using Welsario.Framework.States;
using Welsario.MultiVox.Base.Properties;

using Welsario.WPF;
namespace Welsario.MultiVox.Base.PresetManagement.ViewModel
{
    public class PresetsViewModel<T> : IDisposable
        where T : ICloneable, IStorable, IEquatable<T>
    {
        private readonly IPresetState<T> presetState;

        /// <summary>
        /// The current item's Key is null when no preset is selected; this is what enables or
        /// disables the commands.
        /// </summary>
        private readonly CollectionWithCurrentItem<KeyValuePair<string, T>> presets = 
            new CollectionWithCurrentItem<KeyValuePair<string, T>>();

        private readonly ActionCommand saveCommand;
        public ActionCommand SaveCommand
        {
            get { return saveCommand; }
        }
		
        private readonly IMessageBox messageBox;
        private readonly ActionCommand saveAsCommand;
        public ActionCommand SaveAsCommand
        {
            get { return saveAsCommand; }
        }
		

        private readonly ActionCommand renameCommand;
        public ActionCommand RenameCommand
        {
            get { return renameCommand; }
        }
        private readonly ActionCommand deleteCommand;

        public ActionCommand DeleteCommand
        {
            get { return deleteCommand; }
        }
        

        private readonly System.Windows.Forms.IWin32Window parent;        
        private readonly IPresetStorage<T> presetStorage;

        private readonly CommandCollection withItemsCollection = new CommandCollection(Resources.String_Presets);
        public CommandCollection WithItemsCollection
        {
            get { return withItemsCollection; }
        }
        private readonly CommandCollection commandCollection = new CommandCollection(Resources.String_Presets);

        public CommandCollection CommandCollection
        {
            get { return commandCollection; }
        }

        public CollectionWithCurrentItem<KeyValuePair<string, T>> Presets
        {
            get { return presets; }
        }

        /// <summary>
        /// Commands are created before the handlers are attached, and the initial load selects the
        /// preset matching the current state.
        /// </summary>
        public PresetsViewModel(IPresetStorage<T> presetStorage, IPresetState<T> presetState,
            System.Windows.Forms.IWin32Window parent, IMessageBox messageBox)
        {
            this.messageBox = messageBox;
            this.parent = parent;
            this.presetState = presetState;
            this.presetStorage = presetStorage;
            
            commandCollection.AddCommand(
                        saveCommand = new ActionCommand(() => SaveExecute())
                        {
                            Name = Resources.String_Save
                        });
            commandCollection.AddCommand(
                        saveAsCommand = new ActionCommand(() => SaveAsExecute())
                        {
                            Name = Resources.String_SaveAs
                        });
            commandCollection.AddCommand(null);
            commandCollection.AddCommand(
                        renameCommand = new ActionCommand(() => RenameExecute())
                        {
                            Name = Resources.String_Rename
                        });
            commandCollection.AddCommand(null);
            commandCollection.AddCommand(
                        deleteCommand = new ActionCommand(() => DeleteExecute())
                        {
                            Name = Resources.String_Delete
                        });
            presets.ItemChanged += presets_ItemChanged;
            presetState.StateChanged += presetState_StateChanged;
            UpdatePresetsCollection();
        }

        private void DeleteExecute()
        {
            // Nothing happens when no preset is selected or the user declines the question.
            var current = presets.Item;
            if (current.Key != null)
            {
                if (messageBox.ShowQuestionBox(string.Format(Resources.String_DeleteItem, presets.Item.Key)))
                {
                    presetStorage.DeletePreset(presets.Item.Key);   
                    UpdatePresetsCollection();
                
                    // The selection is cleared with ItemChanged detached, so the current state is
                    // kept rather than replaced by the empty pair's default value.
                    presets.ItemChanged -= presets_ItemChanged;
                    
                    presets.Item = new KeyValuePair<string, T> ();
                    
                    presets.ItemChanged += presets_ItemChanged;
                }
            }
        }

        private void SaveExecute()
        {            
            // Without a selected preset, saving falls back to asking for a name.
            if (presets.Item.Key != null)
            {
                presetStorage.SavePreset(presets.Item.Key, presetState.State);
                UpdatePresetsCollection();
            }
            else
            {
                SaveAsExecute();
            }            
        }

        private void SaveAsExecute()
        {
            using (var form = new Windows.Forms.LineForm())
            {
                form.Text = Resources.String_PresetName;
                if (form.ShowDialog(parent) == System.Windows.Forms.DialogResult.OK)
                {
                    // A cancelled dialog does nothing; an empty name is refused with a message and
                    // nothing is saved.
                    if (!string.IsNullOrEmpty(form.Line))
                    {
                        presetStorage.SavePreset(form.Line, presetState.State);
                        UpdatePresetsCollection();
                    }
                    else
                    {
                        messageBox.ShowMessageBox(Resources.String_NameCantBeEmpty);
                    }
                }
            }            
        }

        private void RenameExecute()
        {
            if (presets.Item.Key != null)
            {
                using (var form = new Windows.Forms.LineForm())
                {
                    form.Text = Resources.String_PresetName;
                    form.Line = presets.Item.Key;
                    if (form.ShowDialog(parent) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(form.Line))
                        {
                            // Renaming deletes the old entry and saves the current state under the
                            // new name. The stored value is whatever the state holds now, not the
                            // old stored value.
                            presetStorage.DeletePreset(presets.Item.Key);   
                            presetStorage.SavePreset(form.Line, presetState.State);
                            UpdatePresetsCollection();
                        }
                        else
                        {
                            messageBox.ShowMessageBox(Resources.String_NameCantBeEmpty);
                        }
                    }
                }
            }            
        }

        private void presetState_StateChanged(object sender, EventArgs e)
        {
            // Outside changes to the state reselect a matching preset and refresh which commands
            // are enabled.
            CheckPresetItem();
            UpdateCommandStates();
        }

        private void UpdatePresetsCollection()
        {
            presets.Clear();
            // Presets are ordered by name, and the menu is built in that same order.
            presets.AddItems(presetStorage.Presets.OrderBy(w=>w.Key));
            CheckPresetItem();
            UpdateCommandStates();
            UpdateWithItemsCollection();
        }

        private void UpdateWithItemsCollection()
        {
            withItemsCollection.Clear();

            // Appending 0 keeps Max from failing when there are no presets.
            var maxNameLen = presets.Select(w => w.Key.Length).Concat(new[] { 0 }).Max();
            foreach (var pair in presets)
            {
                // A copy of the pair, captured by the command built below.
                var cap_preset = pair;
                var displayProvider = pair.Value as IStateWithDisplayName;
                string displayName = pair.Key;
                if (displayProvider != null)
                {
                    // Names are padded to the longest name plus one space. With names "A" and
                    // "Long", "A" gets 4 spaces and "Long" gets 1, so every display name starts at
                    // the same character position.
                    displayName += new string(' ', maxNameLen - displayName.Length + 1);
                    displayName += displayProvider.DisplayName;
                }
                withItemsCollection.AddCommand(
                            new ActionCommand(() =>
                            {
                                // Applying a preset from the menu writes the state without running
                                // the state handler. It then selects the match and updates the
                                // commands itself.
                                presetState.StateChanged -= presetState_StateChanged;
                                presetState.State = cap_preset.Value;
                                presetState.StateChanged += presetState_StateChanged;
                                
                                CheckPresetItem();
                                UpdateCommandStates();
                            })                             
                            {
                                Name = displayName
                            });
            }
            // The null entry goes in only when at least one preset was added; the edit commands
            // always follow.
            if (presets.Count > 0)
            {
                withItemsCollection.AddCommand(null);
            }
            foreach (var item in commandCollection.Commands)
            {
                withItemsCollection.AddCommand(item);
            }
        }

        private void CheckPresetItem()
        {
            // ItemChanged is detached so that selecting a match here does not write the state
            // back.
            presets.ItemChanged -= presets_ItemChanged;
            // The first preset whose value equals the state is selected, in name order. Presets
            // with a null value are skipped, and if none matches, this loop leaves the selection
            // unchanged.
            foreach(var pair in presets)
            {
                if (pair.Value != null)
                {
                    if (pair.Value.Equals(presetState.State))
                    {
                        presets.Item = pair;
                        break;
                    }
                }
            }
            presets.ItemChanged += presets_ItemChanged;
        }

        private void presets_ItemChanged(object sender, EventArgs e)
        {
            presetState.StateChanged -= presetState_StateChanged;
            presetState.State = presets.Item.Value;
            presetState.StateChanged += presetState_StateChanged;
            UpdateCommandStates();
        }

        private void UpdateCommandStates()
        {
            // Save, Rename and Delete need a selected preset; Save As is never disabled here.
            saveCommand.CanExecute =
                renameCommand.CanExecute = deleteCommand.CanExecute = presets.Item.Key != null;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Detaches from both the state and the list, so neither calls into this object after
            // disposal.
            presetState.StateChanged -= presetState_StateChanged;
            presets.ItemChanged -= presets_ItemChanged;
        }

        #endregion
    }
}
