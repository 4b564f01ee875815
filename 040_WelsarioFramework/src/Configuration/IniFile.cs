/*
 * Reads and writes Windows INI files through the kernel32 private-profile functions, with typed
 * readers and writers layered on string access. Every typed reader goes through ReadStr and falls
 * back to a default when the key is absent, empty or unparsable. Numbers are written with the
 * invariant culture so they parse back the same way. IniFileKeyAttribute lets Read(object) and
 * Write(object) map an object's annotated fields or properties to section/key pairs, dispatching
 * on the member type to the matching typed method.
 */
using Welsario.Framework.Reflection;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Welsario.Framework.Configuration
{
    public class IniFile
    {
        /// <summary>
        /// This is the maximum number of characters read per value. The buffer gets one extra slot
        /// for the terminating null, and the API truncates longer values.
        /// </summary>
        public const int ReadBufferCapacity = 1024;

        public IniFile(string iniFilePath)
            : this(new FileInfo(iniFilePath))
        {
        }

        public IniFile(FileInfo iniFileInfo)
        {
            // Only the path is used: each call passes FullName to the API, so setting FileInfo
            // redirects all later reads and writes.
            _fileInfo = iniFileInfo;
        }

        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(
           string lpAppName,
           string lpKeyName,
           string lpDefault,
           StringBuilder lpReturnedString,
           uint nSize,
           string lpFileName);

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        public FileInfo FileInfo
        {
            get { return _fileInfo; }
            set { _fileInfo = value; }
        }

        public string ReadStr(string sectionName, string keyName)
        {
            return ReadStr(sectionName, keyName, null);
        }

        public string ReadStr(string sectionName, string keyName, string defaultValue)
        {
            StringBuilder retValue = new StringBuilder(ReadBufferCapacity + 1);
            // When the key is missing, the API copies defaultValue into the buffer; with a null
            // default, the buffer is left empty.
            GetPrivateProfileString(
                sectionName,
                keyName,
                defaultValue,
                retValue,
                ReadBufferCapacity + 1,
                _fileInfo.FullName);
            // An empty result counts as absent only when no default was given. With a null
            // default, a missing key or an empty value yields null; with a non-null default, a
            // missing key yields the default and an empty value yields "".
            if (retValue.Length > 0 || defaultValue != null)
            {
                return retValue.ToString();
            }
            return null;
        }

        private bool? ReadBool(string sectionName, string keyName, bool? defaultValue)
        {
            // Reading with a null default makes a missing or empty key come back as null, so this
            // method's own default applies.
            string value = ReadStr(sectionName, keyName, null);
            if (value == null)
            {
                return defaultValue;
            }
            // Only true and false in any letter case are accepted; values such as "1" or "yes"
            // yield the default.
            value = value.ToLower();
            switch (value)
            {
                case "true": return true;
                case "false": return false;
                default: return defaultValue;
            }
        }

        public bool? ReadBool(string sectionName, string keyName)
        {
            return ReadBool(sectionName, keyName, null);
        }

        public bool ReadBool(string sectionName, string keyName, bool defaultValue)
        {
            // .Value cannot fail, because the non-null default is returned whenever the text is
            // missing or not true/false.
            return ReadBool(sectionName, keyName, (bool?)defaultValue).Value;
        }

        private int? ReadInt(string sectionName, string keyName, int? defaultValue)
        {
            string value = ReadStr(sectionName, keyName, null);
            if (value == null)
            {
                return defaultValue;
            }
            try
            {
                // Parsing uses the invariant culture: "42" and "-7" parse, while "12abc" or a
                // value beyond int range throws and the bare catch returns the default.
                return int.Parse(value, NumberFormatInfo.InvariantInfo);
            }
            catch
            {
                return defaultValue;
            }
        }

        public int ReadInt(string sectionName, string keyName, int defaultValue)
        {
            return ReadInt(sectionName, keyName, (int?)defaultValue).Value;
        }

        public int? ReadInt(string sectionName, string keyName)
        {
            return ReadInt(sectionName, keyName, null);
        }

        private float? ReadFloat(string sectionName, string keyName, float? defaultValue)
        {
            string value = ReadStr(sectionName, keyName, null);
            if (value == null)
            {
                return defaultValue;
            }
            try
            {
                // Under the invariant culture a decimal point separates the fraction, so "1.5"
                // gives 1.5; any parse failure returns the default.
                return float.Parse(value, NumberFormatInfo.InvariantInfo);
            }
            catch
            {
                return defaultValue;
            }
        }

        public float ReadFloat(string sectionName, string keyName, float defaultValue)
        {
            return ReadFloat(sectionName, keyName, (float?)defaultValue).Value;
        }

        public float? ReadFloat(string sectionName, string keyName)
        {
            return ReadFloat(sectionName, keyName, null);
        }

        private DateTime? ReadDateTime(string sectionName, string keyName, DateTime? defaultValue, string cultureInfo)
        {
            string value = ReadStr(sectionName, keyName, null);
            if (value == null)
            {
                return defaultValue;
            }
            try
            {
                // A null culture name selects invariant parsing; otherwise a CultureInfo is built
                // from the name, and an unknown name throws inside the try, which also returns the
                // default.
                return DateTime.Parse(
                    value,
                    cultureInfo == null ? (IFormatProvider)DateTimeFormatInfo.InvariantInfo : new CultureInfo(cultureInfo));
            }
            catch
            {
                return defaultValue;
            }
        }

        public DateTime ReadDateTime(string sectionName, string keyName, DateTime defaultValue, string cultureInfo)
        {
            return ReadDateTime(sectionName, keyName, (DateTime?)defaultValue, cultureInfo).Value;
        }

        public DateTime? ReadDateTime(string sectionName, string keyName, string cultureInfo)
        {
            return ReadDateTime(sectionName, keyName, null, cultureInfo);
        }

        private TimeSpan? ReadTimeSpan(string sectionName, string keyName, TimeSpan? defaultValue)
        {
            string value = ReadStr(sectionName, keyName, null);
            if (value == null)
            {
                return defaultValue;
            }
            try
            {
                // Parsing follows the current culture's TimeSpan rules, so for example "01:30:00"
                // gives 90 minutes.
                return TimeSpan.Parse(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        public TimeSpan ReadTimeSpan(string sectionName, string keyName, TimeSpan defaultValue, IFormatProvider formatProvider)
        {
            return ReadTimeSpan(sectionName, keyName, defaultValue).Value;
        }

        public TimeSpan? ReadTimeSpan(string sectionName, string keyName)
        {
            return ReadTimeSpan(sectionName, keyName, null);
        }

        public bool Write(string sectionName, string keyName, string keyValue)
        {
            // Returns the API's success flag; a null keyValue makes WritePrivateProfileString
            // delete the key.
            return WritePrivateProfileString(sectionName, keyName, keyValue, _fileInfo.FullName);
        }

        public bool Write(string sectionName, string keyName, bool keyValue)
        {
            // The lowercase literals are exactly what ReadBool accepts.
            return Write(sectionName, keyName, keyValue ? "true" : "false");
        }

        public bool Write(string sectionName, string keyName, int keyValue)
        {
            // Invariant formatting keeps the written text readable by ReadInt regardless of the
            // current culture.
            return Write(sectionName, keyName, keyValue.ToString(NumberFormatInfo.InvariantInfo));
        }

        public bool Write(string sectionName, string keyName, float keyValue)
        {
            return Write(sectionName, keyName, keyValue.ToString(NumberFormatInfo.InvariantInfo));
        }

        public bool Write(string sectionName, string keyName, DateTime keyValue, string cultureInfo, string format)
        {
            // Culture and format mirror ReadDateTime: read the value back with the same culture
            // name, and use a format DateTime.Parse can read in that culture, or reading returns
            // the default.
            IFormatProvider dateFormatter = cultureInfo == null ? (IFormatProvider)DateTimeFormatInfo.InvariantInfo : new CultureInfo(cultureInfo);
            return format == null
                ? Write(sectionName, keyName, keyValue.ToString(dateFormatter))
                : Write(sectionName, keyName, keyValue.ToString(format, dateFormatter));
        }

        public bool Write(string sectionName, string keyName, TimeSpan keyValue)
        {
            // TimeSpan's default text form, for example 01:30:00, is what ReadTimeSpan parses
            // back.
            return Write(sectionName, keyName, keyValue.ToString());
        }

        public void Write(object obj)
        {
            // Delegates to IniFileKeyAttribute, which walks the object's annotated members and
            // calls the typed Write overloads.
            IniFileKeyAttribute.WriteIniFile(this, obj);
        }

        public void Read(object obj)
        {
            // Delegates to IniFileKeyAttribute, which fills the object's annotated members from
            // the typed readers.
            IniFileKeyAttribute.ReadIniFile(this, obj);
        }

        private FileInfo _fileInfo;
    }

    /// <summary>
    /// Marks a field or property as stored under Section and Key. Requared starts true, so a value
    /// that is missing on read, or null on write, raises an error unless Requared is cleared.
    /// </summary>
    public class IniFileKeyAttribute : FieldOrPropertyAttribute
    {
        public bool Requared;
        public readonly string Section;
        public readonly string Key;
        /// <summary>
        /// Used on read when the file has no usable value. It is passed to SetValue as is, so its
        /// type must fit the member, for example 5 for an int member.
        /// </summary>
        public readonly object DefValue;
        /// <summary>
        /// The culture name and Format are used only for DateTime members.
        /// </summary>
        public string CultureInfo;
        public string Format;

        public IniFileKeyAttribute(string section, string key, object defValue)
        {
            Section = section;
            Key = key;
            DefValue = defValue;
            Requared = true;
        }

        public IniFileKeyAttribute(string section, string key)
            : this(section, key, null)
        {
        }

        public IniFileKeyAttribute(string section)
            : this(section, null, null)
        {
        }

        internal static void WriteIniFile(IniFile iniFile, object obj)
        {
            foreach (IniFileKeyAttribute attr in GetAttributes<IniFileKeyAttribute>(obj.GetType(), true, true, false))
            {
                object value = attr.GetValue(obj);
                // A null member value is rejected before writing whenever Requared is set.
                if (value == null && attr.Requared)
                {
                    throw new Exception($"Ошибка записи IniFile. Атрибут IniFileKey имеет свойство Requared == true для поля или свойства {attr.MemberInfo.Name} объекта {obj}.");
                }
                Type memberType = attr.MemberType;
                // An attribute built with only a section uses the member's own name as the key.
                string key = attr.Key ?? attr.MemberInfo.Name;
                if (memberType == typeof(string))
                {
                    iniFile.Write(attr.Section, key, (string)value);
                }
                else if (memberType == typeof(int))
                {
                    iniFile.Write(attr.Section, key, (int)value);
                }
                else if (memberType == typeof(double))
                {
                    // Double members are narrowed to float, so digits beyond float precision are
                    // not kept in the file.
                    iniFile.Write(attr.Section, key, (float)(double)value);
                }
                else if (memberType == typeof(float))
                {
                    iniFile.Write(attr.Section, key, (float)value);
                }
                else if (memberType == typeof(bool))
                {
                    iniFile.Write(attr.Section, key, (bool)value);
                }
                else if (memberType == typeof(TimeSpan))
                {
                    iniFile.Write(attr.Section, key, (TimeSpan)value);
                }
                else if (memberType == typeof(DateTime))
                {
                    iniFile.Write(attr.Section, key, (DateTime)value, attr.CultureInfo, attr.Format);
                }
                else
                {
                    // Any other member type, including nullable ones such as int?, is rejected.
                    throw new InvalidDataException($"{memberType.Name} are wrong type for field or property with IniFileKeyAttribute.");
                }
            }
        }

        internal static void ReadIniFile(IniFile iniFile, object obj)
        {
            foreach (IniFileKeyAttribute attr in GetAttributes<IniFileKeyAttribute>(obj.GetType(), true, true, true))
            {
                object value = null;
                Type memberType = attr.MemberType;
                string key = attr.Key ?? attr.MemberInfo.Name;
                if (memberType == typeof(string))
                {
                    // Each typed reader returns null for a missing, empty or unparsable key.
                    // Boxing a null nullable gives null, and a present value boxes as the plain
                    // type.
                    value = iniFile.ReadStr(attr.Section, key);
                }
                else if (memberType == typeof(int))
                {
                    value = iniFile.ReadInt(attr.Section, key);
                }
                else if (memberType == typeof(double))
                {
                    // The float that was read is widened back to double for double members.
                    value = (double?)iniFile.ReadFloat(attr.Section, key);
                }
                else if (memberType == typeof(float))
                {
                    value = iniFile.ReadFloat(attr.Section, key);
                }
                else if (memberType == typeof(bool))
                {
                    value = iniFile.ReadBool(attr.Section, key);
                }
                else if (memberType == typeof(TimeSpan))
                {
                    value = iniFile.ReadTimeSpan(attr.Section, key);
                }
                else if (memberType == typeof(DateTime))
                {
                    value = iniFile.ReadDateTime(attr.Section, key, attr.CultureInfo);
                }
                else
                {
                    throw new InvalidDataException($"{memberType.Name} are wrong type for field or property with IniFileKeyAttribute.");
                }
                // Precedence is the file value, then DefValue, then an error if Requared; with
                // Requared false and no default, the member is left unchanged.
                if (value != null)
                {
                    attr.SetValue(obj, value);
                }
                else if (attr.DefValue != null)
                {
                    attr.SetValue(obj, attr.DefValue);
                }
                else if (attr.Requared)
                {
                    throw new Exception($"Ошибка чтения IniFile. Атрибут IniFileKey имеет свойство Requared == true для поля или свойства {attr.MemberInfo.Name} объекта {obj}.");
                }
            }
        }
    }
}
