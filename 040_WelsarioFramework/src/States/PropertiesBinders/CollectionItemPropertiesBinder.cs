/*
 * Ties the current item of a collection to a string setting in an ApplicationSettingsBase,
 * comparing items through the supplied converter. The constructor checks that the setting exists
 * and is a string, selects the matching item, and remembers the stored value for rollback. After
 * that, changing the current item writes the setting, and a change to the setting from elsewhere
 * selects the matching item. Dispose saves the settings only if this binder wrote to them and was
 * not detached; RollbackAndDetach restores the remembered value instead.
 */
using System;
using System.Configuration;
using System.Linq;
using Welsario.Framework.Monads;

namespace Welsario.Framework.States.PropertiesBinders
{
    public class CollectionItemPropertiesBinder<T> : IDisposable
		{
		private readonly ApplicationSettingsBase settings;
		private readonly string propertyName;
		private readonly CollectionWithCurrentItem<T> state;
		private readonly Func<T, string> toStringConvert;
		private bool modified;
		private bool detached;
		private string rollbackValue;

		public CollectionItemPropertiesBinder(CollectionWithCurrentItem<T> state, ApplicationSettingsBase settings, string propertyName, Func<T, string> toStringConvert)
			{
			this.settings = settings;
			this.propertyName = propertyName;
			this.state = state;
			this.toStringConvert = toStringConvert;
			var p = settings.Properties.OfType<SettingsProperty>().SingleOrDefault(w => w.Name == propertyName);
			if(p == null)
				throw new ArgumentException("No property in collection: " + propertyName);
			if (p.PropertyType != typeof(string))
				throw new ArgumentException("Property type must be string");
			// If several items convert to the stored string, the last one wins. If none match, the
			// current item is left as it was.
			foreach (var obj in state.Items)
				if(toStringConvert(obj) == (string)settings[propertyName])
					state.Item = obj;
			state.ItemChanged += state_ItemChanged;
			settings.SettingChanging += settings_SettingChanging;
			rollbackValue = (string)settings[propertyName];
			}

		void state_ItemChanged(object sender, EventArgs e)
			{
			// Detaching SettingChanging stops this write from re-selecting an item through the
			// other handler.
			settings.SettingChanging -= settings_SettingChanging;
			settings[propertyName] = state.Item.Safe(toStringConvert);
			modified = true;
			settings.SettingChanging += settings_SettingChanging;
			}

		void settings_SettingChanging(object sender, SettingChangingEventArgs e)
			{
			if(e.SettingName == propertyName)
				{
				state.ItemChanged -= state_ItemChanged;
				foreach (var obj in state.Items)
					if(obj.Safe(toStringConvert) == (string)e.NewValue)
						state.Item = obj;
				state.ItemChanged += state_ItemChanged;
				}
			}

		public void RollbackAndDetach()
			{
			state.ItemChanged -= state_ItemChanged;
			settings.SettingChanging -= settings_SettingChanging;
			settings[propertyName] = rollbackValue;
			modified = false;
			detached = true;
			}

		#region IDisposable Members

		public void Dispose()
			{
			if(!detached)
				{
				state.ItemChanged -= state_ItemChanged;
				settings.SettingChanging -= settings_SettingChanging;
				if(modified)
					settings.Save();
				}
			}

		#endregion
		}
	}
