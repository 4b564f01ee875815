/*
 * Maps public fields and properties of an object to and from an AppSettings subtree by reflection.
 * A member takes part when it carries an enabled attribute, or when it has none and the class
 * attribute sets AllMembers; its key is the attribute's Path or else the member name.
 * SetAppSettings writes each non-null value, and GetAppSettings assigns each value found, leaving
 * members unchanged when nothing is stored. A member whose type has an enabled class attribute is
 * not stored as one value but recursed into through a child AppSettings view.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Welsario.Configuration
{
	[AttributeUsage(	AttributeTargets.Class |
						AttributeTargets.Field |
						AttributeTargets.Property)]
	public class AppSettingsAttribute : Attribute
	{
		/// <summary>
		/// On a member it replaces the member name as the key; on a class it adds a further path
		/// level below the key of any member of that type.
		/// </summary>
		public string Path;
		/// <summary>
		/// On a class, brings public members without their own attribute into the mapping; an
		/// attribute with Enabled false still excludes a member.
		/// </summary>
		public bool AllMembers = false;
		public bool Enabled = true;

		#region Ctor

		public AppSettingsAttribute()
		{
		}

		public AppSettingsAttribute(string path)
		{
			this.Path = path;
		}

		public AppSettingsAttribute(bool enabled)
		{
			this.Enabled = enabled;
		}

		public AppSettingsAttribute(string path, bool enabled, bool allMembers)
		{
			this.Path = path;
			this.Enabled = enabled;
			this.AllMembers = allMembers;
		}

		#endregion
		
		/// <summary>
		/// Inherited attributes count and only the first found is used; a disabled attribute
		/// returns null, so the type is then stored as a single value.
		/// </summary>
		public static AppSettingsAttribute GetAppSettingsAttribute(Type type)
		{
			var attributes = (AppSettingsAttribute[])type.GetCustomAttributes(
				typeof(AppSettingsAttribute), true);
			if (attributes.Length == 0 || ! attributes[0].Enabled)
				return null;
			return attributes[0];
		}

		/// <summary>
		/// Returns pairs of the FieldInfo and its attribute Path, or null when the name should be
		/// used. Members come from obj's runtime type, while the class attribute is read from the
		/// type argument.
		/// </summary>
		private static ArrayList GetAppSettingsFields(object obj, bool staticFields, bool allMembers)
		{
			FieldInfo[] finfos = obj.GetType().GetFields(
				(staticFields ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.Public);
			ArrayList infos = new ArrayList(finfos.Length);
			foreach (FieldInfo finfo in finfos)
			{
				var attrs = (AppSettingsAttribute[])finfo.GetCustomAttributes(typeof(AppSettingsAttribute), true);
				if (attrs.Length == 0 && allMembers)
					infos.Add(new object[]{finfo, null});
				else if (attrs.Length != 0 && attrs[0].Enabled)
					infos.Add(new object[]{finfo, attrs[0].Path});
			}
			return infos;
		}

		/// <summary>
		/// Same selection as GetAppSettingsFields, applied to public static or instance properties.
		/// </summary>
		private static ArrayList GetAppSettingsProperties(object obj, bool staticProperties, bool allMembers)
		{
			PropertyInfo[] pinfos = obj.GetType().GetProperties(
				(staticProperties ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.Public);
			ArrayList infos = new ArrayList(pinfos.Length);
			foreach (PropertyInfo pinfo in pinfos)
			{
				var attrs = (AppSettingsAttribute[])pinfo.GetCustomAttributes(typeof(AppSettingsAttribute), true);
				if (attrs.Length == 0 && allMembers)
					infos.Add(new object[]{pinfo, null});
				else if (attrs.Length != 0 && attrs[0].Enabled)
					infos.Add(new object[]{pinfo, attrs[0].Path});
			}
			return infos;
		}

		// Store the fields and properties of an object

		public static void SetAppSettings(AppSettings settings, Type type, object obj, bool staticMembers)
		{
			if (obj == null) return;
			var attribute = GetAppSettingsAttribute(type);
			var allMembers = attribute == null ? false : attribute.AllMembers;
			var finfos = GetAppSettingsFields(obj, staticMembers, allMembers);
			if (finfos.Count > 0)
				foreach (object[] item in finfos)
				{
					var finfo = (FieldInfo)item[0];
					object value = finfo.GetValue(obj);
					string name = (string)item[1];
					if (name == null) name = finfo.Name;
					SetAppSettings(settings, name, finfo.FieldType, value, staticMembers);
				}
			var pinfos = GetAppSettingsProperties(obj, staticMembers, allMembers);
			if (pinfos.Count > 0)
				foreach (object[] item in pinfos)
				{
					var pinfo = (PropertyInfo)item[0];
					// Only public accessors are returned, and a getter is recognised by its "get_"
					// prefix and zero parameters, so indexers and properties without a public
					// getter are skipped.
					var accessors = pinfo.GetAccessors(false);
					MethodInfo getter = null;
					foreach (MethodInfo accessor in accessors)
						if (accessor.Name.Substring(0, 4).CompareTo("get_") == 0 && accessor.GetParameters().Length == 0)
						{
							getter = accessor;
							break;
						}
					if (getter != null)
					{
						var value = getter.Invoke(obj, new object[]{});
						string name = (string)item[1];
						if (name == null) name = pinfo.Name;
						SetAppSettings(settings, name, pinfo.PropertyType, value, staticMembers);
					}
				}
		}

		/// <summary>
		/// A null value is skipped, leaving any stored value untouched. For a nested type, a member
		/// "Window" whose class attribute has Path "Pos" is written under the child view
		/// "Window/Pos".
		/// </summary>
		private static void SetAppSettings(AppSettings settings, string path, Type type, object obj, bool staticMembers)
		{
			if (obj == null) return;
			var attribute = GetAppSettingsAttribute(type);
			if (attribute == null)
			{	// Can store directly
				settings.SetValue(path, obj);
			}
			else
			{
				if (attribute.Path != null)
					path = path + "/" + attribute.Path;
				SetAppSettings(new AppSettings(settings, path), type, obj, staticMembers);
			}
		}

		public static void GetAppSettings(AppSettings settings, Type type, object obj, bool staticMembers)
		{
			if (obj == null) return;
			var attribute = GetAppSettingsAttribute(type);
			var allMembers = attribute == null ? false : attribute.AllMembers;
			string memberPath = null;
			var finfos = GetAppSettingsFields(obj, staticMembers, allMembers);
			if (finfos.Count > 0)
				foreach (object[] item in finfos)
				{
					var finfo = (FieldInfo)item[0];
					memberPath = (string)item[1];
					if (memberPath == null) memberPath = finfo.Name;
					// A nested member is filled in place through its current object; a null field
					// value makes the recursive call return without creating an instance.
					var subattr = GetAppSettingsAttribute(finfo.FieldType);
					if (subattr == null)
					{	// Can store directly
						var value = settings.GetValue(memberPath, finfo.FieldType);
						// Constants cannot be assigned, and a missing or unparsable value keeps
						// the field's current content.
						if (value != null && ! finfo.IsLiteral)
							finfo.SetValue(obj, value);
					}
					else
					{
						if (subattr.Path != null)
							memberPath = memberPath + "/" + subattr.Path;
						GetAppSettings(new AppSettings(settings, memberPath), finfo.FieldType, finfo.GetValue(obj), staticMembers);
					}
				}
			var pinfos = GetAppSettingsProperties(obj, staticMembers, allMembers);
			if (pinfos.Count > 0)
				foreach (object[] item in pinfos)
				{
					var pinfo = (PropertyInfo)item[0];
					var accessors = pinfo.GetAccessors(false);
					MethodInfo modifier = null;
					memberPath = (string)item[1];
					if (memberPath == null) memberPath = pinfo.Name;
					var subattr = GetAppSettingsAttribute(pinfo.PropertyType);
					if (subattr == null)
					{	// Can store directly
						// Only a public setter with one parameter is used, so a property without
						// one is not restored.
						foreach (MethodInfo accessor in accessors)
							if (accessor.Name.Substring(0, 4).CompareTo("set_") == 0 && accessor.GetParameters().Length == 1)
							{
								modifier = accessor;
								break;
							}
						if (modifier != null)
						{
							var value = settings.GetValue(memberPath, pinfo.PropertyType);
							if (value != null)
								modifier.Invoke(obj, new object[]{value});
						}
					}
					else
					{
						if (subattr.Path != null)
							memberPath = memberPath + "/" + subattr.Path;
						// Nested properties use the getter instead, so the existing object it
						// returns is filled in place.
						foreach (MethodInfo accessor in accessors)
							if (accessor.Name.Substring(0, 4).CompareTo("get_") == 0 && accessor.GetParameters().Length == 0)
							{
								modifier = accessor;
								break;
							}
						if (modifier != null)
							GetAppSettings(new AppSettings(settings, memberPath), pinfo.PropertyType,
								modifier.Invoke(obj, new object[]{}), staticMembers);
					}
				}
		}
	}
}
