using System;
using System.Reflection;

namespace Welsario.Framework.TypeExtensions
{
  /// <summary>
  /// Gives an enum field a display string. More than one can be applied. ToString uses the first,
  /// and Parse accepts any of them.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field, AllowMultiple=true)]
	/// <summary>
	/// Attribute used for specifying enum values (columns in the tasks)
	/// </summary>
	public class Enum2StringAttribute : Attribute
	{
    // Variable
		private string _stringValue;

		//--------------------------------------------------------------------------
		// Com'tors
		//
		public Enum2StringAttribute() {}

    /// <summary>
    /// Represents enum column to string value
    /// </summary>
    /// <param name="stringValue">Enum value</param>
		public Enum2StringAttribute(string stringValue)
		{
			_stringValue = stringValue;
		}

    /// <summary>
    /// String value of element column
    /// </summary>
    public string StringValue
    {
      get { return _stringValue; }
    }
	}

  /// <summary>
  /// Used to transform values of columns to strings
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public static class Enum2String<T> where T : struct
  {
    /// <summary>
    /// Transforms System.Enum element to string
    /// </summary>
    /// <param name="value">System.Enum element</param>
    /// <returns>Column representation</returns>
    public static string ToString(T value)
    {
      // value.ToString() gives the field name only for a defined single value. A combined or
      // undefined value matches no field and throws.
      foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Static | BindingFlags.Public))
        if (field.Name == value.ToString())
        {
          // Check a custom attribute
          var attributes = (Enum2StringAttribute[])field.GetCustomAttributes(typeof(Enum2StringAttribute), false);
          if (attributes.Length > 0)
            return (attributes[0]).StringValue;
          else
            // Unmarked fields are converted as their own names
            return field.Name;
        }

      throw new ArgumentException("value");
    }

    public static T Parse(string stringValue)
    {
      return Parse(stringValue, false);
    }

    public static T Parse(string stringValue, bool ignoreCase)
    {
      // Parse throws ArgumentException when there is no match, and a null string throws
      // ArgumentNullException from TryParse.
      T field = new T();

      // Try to parse
      if (!TryParse(out field, stringValue, ignoreCase))
        throw new ArgumentException("stringValue");

      return field;
    }

    public static bool TryParse(out T value, string stringValue)
    {
      return TryParse(out value, stringValue, false);
    }

    /// <summary>
    /// Tries to convert column value to enum element
    /// </summary>
    /// <param name="value">Output value</param>
    /// <param name="stringValue">Column value</param>
    /// <param name="ignoreCase">Ignore character case used when parsing</param>
    /// <returns>Return true if successfull otherwise false</returns>
    public static bool TryParse(out T value, string stringValue, bool ignoreCase)
    {
      if (stringValue == null)
        throw new ArgumentNullException("stringValue");

      if (ignoreCase)
        stringValue = stringValue.ToLower();

      foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Static | BindingFlags.Public))
      {
        var attributes = (Enum2StringAttribute[])field.GetCustomAttributes(typeof(Enum2StringAttribute), false);

        // Once a field has the attribute, its own name no longer parses. Only the attribute
        // strings match.
        if (attributes.Length > 0)
        {
          foreach(Enum2StringAttribute attribute in attributes)
          {
            // With ignoreCase, an exact case-sensitive match is still tried after the lowercase
            // test. A null StringValue throws here when ignoreCase is set.
            if (ignoreCase && attribute.StringValue.ToLower() == stringValue)
            {
              value = (T)field.GetValue(null);
              return true;
            }
            else if (attribute.StringValue == stringValue)
            {
              value = (T)field.GetValue(null);
              return true;
            }
          }
        }
        else
        {
          if (ignoreCase && field.Name.ToLower() == stringValue)
          {
            value = (T)field.GetValue(null);
            return true;
          }
          else if (field.Name == stringValue)
          {
            value = (T)field.GetValue(null);
            return true;
          }
        }
      }

      // Unsuccessfull, the value is initialized by 0
      value = new T();
      return false;
    }
  }
}
