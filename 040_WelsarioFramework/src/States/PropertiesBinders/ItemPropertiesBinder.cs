/*
 * Keeps a current-item state and one string application setting in sync both ways, converting with
 * the supplied functions and falling back when a conversion throws. The constructor loads the
 * setting into the state and then subscribes to both sides. RollbackAndDetach restores the
 * setting's value from construction and drops the links without saving. Otherwise Dispose drops
 * them and saves the settings if the state changed.
 */
using System;
using System.Configuration;
using System.Linq;
using Welsario.Framework.Monads;

namespace Welsario.Framework.States.PropertiesBinders
{
  public class ItemPropertiesBinder<T> : IDisposable
  {
    private readonly ICurrentItemState<T> state;
    private readonly ApplicationSettingsBase settings;
    private readonly string propertyName;
    private readonly Func<T, string> toStringConvert;
    private readonly Func<string, T> fromStringConvert;
    private readonly T fallBackValue;

    private bool modified;
    private bool detached;

    private string rollbackValue;

    public ItemPropertiesBinder(ICurrentItemState<T> state, ApplicationSettingsBase settings, string propertyName, Func<T, string> toStringConvert, Func<string, T> fromStringConvert, T fallBackValue)
    {
      this.state = state;
      this.settings = settings;
      this.propertyName = propertyName;
      this.toStringConvert = toStringConvert;
      this.fromStringConvert = fromStringConvert;
      this.fallBackValue = fallBackValue;

      SettingsProperty property = settings.Properties.OfType<SettingsProperty>().SingleOrDefault(w => w.Name == propertyName);

      if (property == null)
        throw new ArgumentException("No property in collection: " + propertyName);

      if (property.PropertyType != typeof(string))
        throw new ArgumentException("Property type must be string");


      // The state is set before ItemChanged is subscribed, so this initial load neither writes
      // back to the setting nor marks the binder modified; a converter that throws gives
      // fallBackValue.
      state.Item = ((string)settings[propertyName]).Safe(fromStringConvert, fallBackValue);

      state.ItemChanged += state_ItemChanged;
      settings.SettingChanging += settings_SettingChanging;
      rollbackValue = (string)settings[propertyName];
    }

    private void state_ItemChanged(object sender, EventArgs e)
    {
      //отписываемся от события,
      //чтобы иметь возможность запихать настойки отслеживать их изменение
      settings.SettingChanging -= settings_SettingChanging;

      // If toStringConvert throws, the setting is set to null rather than left unchanged.
      settings[propertyName] = state.Item.Safe(toStringConvert, null);
      modified = true;

      //обратно подписываемся
      //чтобы фиксировать изменение настроек
      settings.SettingChanging += settings_SettingChanging;
    }

    private void settings_SettingChanging(object sender, SettingChangingEventArgs e)
    {
      if (e.SettingName == propertyName)
      {
        //на время отписываемся от события
        //чтобы иметь возможность изменить состояние и не получить цикл 
        state.ItemChanged -= state_ItemChanged;

        // A NewValue that is not a string becomes null before conversion, and a conversion that
        // throws yields fallBackValue.
        state.Item = (e.NewValue as string).Safe(fromStringConvert, fallBackValue);

        //еще раз подписываемся
        //чтобы продолжить отлавливать события
        state.ItemChanged += state_ItemChanged;
      }
    }

    //rollback и отпустить связанные данные
    public void RollbackAndDetach()
    {
      state.ItemChanged -= state_ItemChanged;
      settings.SettingChanging -= settings_SettingChanging;
      settings[propertyName] = rollbackValue;
      modified = false;

      // Setting detached stops Dispose from unsubscribing again and from saving, so the restored
      // value is not persisted by this binder.
      detached = true;
    }

    public void Dispose()
    {
      if (!detached)
      {
        state.ItemChanged -= state_ItemChanged;
        settings.SettingChanging -= settings_SettingChanging;

        // Save writes the whole settings object, so other changed settings are persisted too.
        if (modified)
          settings.Save();
      }
    }
  }
}
