using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.PresetManagement
{
    /// <summary>
    /// Provides an interface to get or set a state in the management of presets.
    /// </summary>
    /// <typeparam name="T">Type of the data state.</typeparam>
    public interface IPresetState<T>
    {
        /// <summary>
        /// Current state of the managed parameters.
        /// </summary>
        T State { get; set; }

        /// <summary>
        /// Fires when the state has been changed.
        /// </summary>
        event EventHandler StateChanged;
    }

    /// <summary>
    /// Provides ability to manage presets by set of the state parameters.
    /// </summary>
    /// <typeparam name="T">Type of the managed state.</typeparam>
    public interface IPresetStorage<T>
        where T: ICloneable, IStorable
    {
        /// <summary>
        /// Available presets.
        /// </summary>
        IDictionary<String, T> Presets { get; }

        /// <summary>
        /// Saves the preset.
        /// </summary>
        /// <param name="name">Name of the preset.</param>
        /// <param name="preset">Preset to save.</param>
        void SavePreset(String name, T preset);

        /// <summary>
        /// Deletes the preset from Storage.
        /// </summary>
        /// <param name="name">Name of the deleting preset.</param>
        void DeletePreset(String name);

        /// <summary>
        /// Fires when storage content changed.
        /// </summary>
        event EventHandler PresetsChanged;
    }

    /// <summary>
    /// Provides name information.
    /// </summary>
    public interface IStateWithDisplayName
    {
        /// <summary>
        /// Name of the object that can be visually presented 
        /// to user.
        /// </summary>
        String DisplayName { get; }
    }
}
