using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Text;
using System.IO;

namespace Welsario.Configuration.Base
{
    /// <summary>
    /// Базовый адаптер работающий с корнем
    /// </summary>
    public class RootStringConfigurationAdapter : IRootStringConfigurationAdapter
    {
        #region Fields
        private readonly IReadWriteValue readWriteValue;
        private readonly string root;
        #endregion

        /// <summary>
        /// Интерфейс записи и чтения
        /// </summary>
        public IReadWriteValue ReadWriteValue
        {
            get { return readWriteValue; }
        }

        private string GetKey(string key)
        {
            // Path.Combine joins the parts with a backslash, e.g. root "Editor" and key "Width"
            // give "Editor\Width"; an absolute key replaces the root.
            return Path.Combine(root, key);
        }

        #region Constructors

        /// <summary>
        /// Конструктор установки RW адаптера
        /// </summary>
        /// <param name="readWriteValue"></param>
        /// <param name="root"></param>
        public RootStringConfigurationAdapter(IReadWriteValue readWriteValue, string root)
        {
            this.readWriteValue = readWriteValue;
            this.root = root;
        }
        #endregion

        #region Implement IConfigurationAdapter, base ConfigurationAdapter

        /// <summary>
        /// Корень
        /// </summary>
        public string Root
        {
            get
            {
                return root;
            }
        }
        #endregion

        #region Write children


        /// <summary>
        /// Установка значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, int value)
        {
            readWriteValue.SetValue(GetKey(key), value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Установка массива значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, int[] value)
        {
            // Arrays are stored as one comma-separated string, e.g. {1,2,3} becomes "1,2,3".
            readWriteValue.SetValue(GetKey(key), ArrayToString(value, w => w.ToString(CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// Установка значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, DateTime value)
        {
            // The round-trip form keeps the text the same on every machine, with its fractions of
            // a second and its kind, so ReadDateTime parses back the same value.
            readWriteValue.SetValue(GetKey(key), value.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Установка массива значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, DateTime[] value)
        {
            readWriteValue.SetValue(GetKey(key), ArrayToString(value, w => w.ToString("o", CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Установка значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, bool value)
        {
            readWriteValue.SetValue(GetKey(key), value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Установка массива значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, bool[] value)
        {
            readWriteValue.SetValue(GetKey(key), ArrayToString(value, w => w.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Установка значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, string value)
        {
            readWriteValue.SetValue(GetKey(key), value);
        }

        /// <summary>
        /// Установка значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, float value)
        {
            readWriteValue.SetValue(GetKey(key), value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Установка массива значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, float[] value)
        {
            readWriteValue.SetValue(GetKey(key), ArrayToString(value, w => w.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Установка значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, TimeSpan value)
        {
            // TimeSpan is stored as a tick count, e.g. one second is "10000000".
            readWriteValue.SetValue(GetKey(key), value.Ticks.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Установка массива значения для таргетта
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, TimeSpan[] value)
        {
            readWriteValue.SetValue(GetKey(key), ArrayToString(value, w => w.Ticks.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion

        #region Read children



        /// <summary>
        /// Делегат конвертации объекта в строковый вид
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        protected delegate string ConvertStringDelegate<T>(T value);

        /// <summary>
        /// Вспомогательный метод по конвертации массива объектов
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="converter"></param>
        protected static string ArrayToString<T>(T[] value, ConvertStringDelegate<T> converter)
        {
            StringBuilder sb = new StringBuilder();

            // A null array throws here; an empty array gives "".
            foreach (T t in value)
            {
                sb.Append(converter(t));
                sb.Append(',');
            }

            if (sb.Length > 0)
            {
                // Drops the trailing comma.
                sb.Length = sb.Length - 1;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Чтение целого числа ReadInt("Settings.Editor.SettingsType")
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int ReadInt(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                // A missing value cannot become a value type, so a missing key throws instead of
                // returning a default.
                throw new InvalidCastException("Value is null. Can't convert to ValueType");
            }

            return Int32.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Чтение слова ReadInt
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int ReadInt(string key, int defaultValue)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                // The default is written back, so the next read finds a stored value.
                Write(key, defaultValue);
                return defaultValue;
            }

            return Int32.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Чтение массива целых чисел
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int[] ReadIntArray(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                // Null here means the key is missing, which is not the same as an empty array.
                return null;
            }

            return ParseArrayOf(value, w => Int32.Parse(w, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Чтение массива целых чисел
        /// </summary>
        public int[] ReadIntArray(string key, int[] defaultValue)
        {
            int[] value = ReadIntArray(key);
            if (value == null)
            {
                Write(key, defaultValue);
                return defaultValue;
            }

            return value;
        }

        /// <summary>
        /// Чтение значения DateTime
        /// </summary>
        public DateTime ReadDateTime(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                throw new InvalidCastException("Value is null. Can't convert to ValueType");
            }

            return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        /// Чтение значения DateTime
        /// </summary>
        public DateTime ReadDateTime(string key, DateTime defaultValue)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                Write(key, defaultValue);
                return defaultValue;
            }

            return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        /// Чтение массива значения DateTime
        /// </summary>
        public DateTime[] ReadDateTimeArray(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                return null;
            }

            return ParseArrayOf(value, w => DateTime.Parse(w, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
        }

        /// <summary>
        /// Чтение булевого значения
        /// </summary>
        public bool ReadBool(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                throw new InvalidCastException("Value is null. Can't convert to ValueType");
            }

            // Boolean.Parse takes "True" or "False" in any letter case, matching what Write
            // produces.
            return Boolean.Parse(value);
        }

        /// <summary>
        /// Чтение булевого значения
        /// </summary>
        public bool ReadBool(string key, bool defaultValue)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                Write(key, defaultValue);
                return defaultValue;
            }

            return Boolean.Parse(value);
        }

        /// <summary>
        /// Чтение массива булевых значений
        /// </summary>
        public bool[] ReadBoolArray(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                return null;
            }

            return ParseArrayOf(value, w => Boolean.Parse(w));
        }

        /// <summary>
        /// Чтение строкового значения
        /// </summary>
        public string ReadString(string key)
        {
            return readWriteValue.GetValue(GetKey(key));
        }

        /// <summary>
        /// Чтение строкового значения
        /// </summary>
        public string ReadString(string key, string defString)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                // Stores and returns defString, even when it is null.
                Write(key, value = defString);
            }

            return value;
        }

        /// <summary>
        /// Чтение вещественного значения
        /// </summary>
        public float ReadFloat(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                throw new InvalidCastException("Value is null. Can't convert to ValueType");
            }

            return Single.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Чтение вещественного значения
        /// </summary>
        public float ReadFloat(string key, float defaultValue)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                Write(key, defaultValue);
                return defaultValue;
            }

            return Single.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Чтение вещественного Массива значения
        /// </summary>
        public float[] ReadFloatArray(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                return null;
            }

            return ParseArrayOf(value, w => Single.Parse(w, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Чтение значения TimeSpan
        /// </summary>
        public TimeSpan ReadTimeSpan(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                throw new InvalidCastException("Value is null. Can't convert to ValueType");
            }

            return new TimeSpan(long.Parse(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Чтение значения TimeSpan
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public TimeSpan ReadTimeSpan(string key, TimeSpan defaultValue)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                Write(key, defaultValue);
                return defaultValue;
            }

            return new TimeSpan(long.Parse(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Чтение массива значения TimeSpan
        /// </summary>
        public TimeSpan[] ReadTimeSpanArray(string key)
        {
            string value = readWriteValue.GetValue(GetKey(key));
            if (value == null)
            {
                return null;
            }

            return ParseArrayOf(value, w => new TimeSpan(long.Parse(w, CultureInfo.InvariantCulture)));
        }
        #endregion

        /// <summary>
        /// Установка пустого значения.
        /// </summary>
        public void SetEmpty(string key)
        {
            // Passes null as the value, which the adapter contract on SetValue does not allow.
            readWriteValue.SetValue(GetKey(key), null);
        }

        #region DoRead
        /// <summary>
        /// Делегат парсинга значения
        /// </summary>
        protected delegate T ParseDelegate<T>(string str);

        /// <summary>
        /// Вспомогательный метод простого парсинга массива
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <param name="parseDelegate"></param>
        protected static T[] ParseArrayOf<T>(string str, ParseDelegate<T> parseDelegate) where T : struct
        {
            // Both ',' and ';' separate items; an empty string gives an empty array.
            if (str.Length == 0)
            {
                return new T[0];
            }

            string[] arr = str.Split(new char[] { ',', ';' });
            T[] resultArray = new T[arr.Length];
            for (int i = 0; i < arr.Length; i++)
            {
                resultArray[i] = parseDelegate(arr[i]);
            }            

            return resultArray;
        }
        #endregion
    }
}
