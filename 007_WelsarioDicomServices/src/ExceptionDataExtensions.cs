using System;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Typed access to the values kept in Exception.Data.
    /// </summary>
    internal static class ExceptionDataExtensions
    {
        /// <summary>
        /// The value stored under key, or defaultValue when there is none.
        /// </summary>
        public static T GetDataValue<T>(this Exception ex, string key, T defaultValue)
        {
            object value = ex.Data[key];
            return value is T ? (T)value : defaultValue;
        }

        public static void SetDataValue<T>(this Exception ex, string key, T value)
        {
            ex.Data[key] = value;
        }
    }
}
