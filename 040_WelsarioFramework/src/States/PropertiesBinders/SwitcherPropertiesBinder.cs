/*
 * Keeps a switcher's bool Item and one bool application setting in sync both ways. A switcher
 * change writes the setting, and a change made to that setting elsewhere updates the switcher. The
 * setting's value at construction is kept for RollbackAndDetach, which restores it without saving;
 * otherwise Dispose saves the settings when the switcher changed.
 */
using System;
using System.Configuration;
using System.Linq;
using Welsario.Framework.Monads;

namespace Welsario.Framework.States.PropertiesBinders
{
  public class SwitcherPropertiesBinder : IDisposable
  {
    private readonly ApplicationSettingsBase settings;
    private readonly string propertyName;
    private readonly Switcher switcher;

    private bool modified;
    private bool rollbackValue;
    private bool detached;

    public SwitcherPropertiesBinder(Switcher switcher, ApplicationSettingsBase settings, string propertyName)
    {
      this.switcher = switcher;
      this.settings = settings;
      this.propertyName = propertyName;

      SettingsProperty property = settings.Properties.OfType<SettingsProperty>().SingleOrDefault(w => w.Name == propertyName);

      if (property == null)
        throw new ArgumentException("No property in collection: " + propertyName);

      if (property.PropertyType != typeof(bool))
        throw new ArgumentException("Property type must be bool");


      // Assigned before ItemChanged is subscribed, so loading the stored value does not count as a
      // modification.
      switcher.Item = (bool)settings[propertyName];

      switcher.ItemChanged += switcher_ItemChanged;
      settings.SettingChanging += settings_SettingChanging;
      rollbackValue = (bool)settings[propertyName];
    }

    private void settings_SettingChanging(object sender, SettingChangingEventArgs e)
    {
      // Only the bound setting name is handled; changes to other settings pass through untouched.
      if (e.SettingName == propertyName)
      {
        //на время отписываемся от события
        //чтобы иметь возможность изменить состояние и не получить цикл 
        switcher.ItemChanged -= switcher_ItemChanged;
        switcher.Item = (bool)e.NewValue;
        //еще раз подписываемся
        //чтобы продолжить отлавливать события
        switcher.ItemChanged += switcher_ItemChanged;
      }
    }

    private void switcher_ItemChanged(object sender, EventArgs e)
    {
      //отписываемся от события,
      //чтобы иметь возможность запихать настойки отслеживать их изменение
      settings.SettingChanging -= settings_SettingChanging;

      settings[propertyName] = switcher.Item;
      modified = true;

      //обратно подписываемся
      //чтобы фиксировать изменение настроек
      settings.SettingChanging += settings_SettingChanging;
    }

    //rollback и отпустить связанные данные
    public void RollbackAndDetach()
    {
      switcher.ItemChanged -= switcher_ItemChanged;
      settings.SettingChanging -= settings_SettingChanging;
      // The write happens after both unsubscriptions, so restoring the value leaves the switcher
      // as it is.
      settings[propertyName] = rollbackValue;
      modified = false;

      detached = true;
    }

    public void Dispose()
    {
      if (!detached)
      {
        switcher.ItemChanged -= switcher_ItemChanged;
        settings.SettingChanging -= settings_SettingChanging;
        // Nothing is saved if RollbackAndDetach ran or the switcher never changed.
        if (modified)
          settings.Save();
      }
    }

  }
}
