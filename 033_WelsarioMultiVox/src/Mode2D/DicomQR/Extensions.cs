/*
 * Converts QR settings values into forms other code needs: a saved source entry into a DICOM
 * client connection config, and a Period into either a date range or a combobox item. Both Period
 * conversions throw a plain Exception for any value outside the six listed cases.
 */
using System;
using Welsario.Dicom.Lib;
using Welsario.MultiVox.Mode2D.Properties;
namespace Welsario.MultiVox.Mode2D.DicomQR
{
    using Ex = Welsario.Dicom.Services.DicomClientBase.Config;
    public static class Extensions
    {
        /// <summary>
        /// The called title, address, port and character set come from the source, but the calling
        /// title comes from the shared saved QRSettings. IPAddress.Parse accepts only a literal IP
        /// address, so a host name throws FormatException, and Enum.Parse throws when CharSet does
        /// not name a DicomLib.CharacterSets member.
        /// </summary>
        public static Ex ToDicomConfig(this QRSettings.QRSourceItem source)
        {
            return new Ex()
                       {
                           CalledAETitle = source.AETitle,
                           CallingAETitle = Welsario.Framework.SerializableSettings<QRSettings>.Instance.CallingAETitle,
                           EndPoint =
                               new System.Net.IPEndPoint(System.Net.IPAddress.Parse(source.Address), source.Port),
                           CharacterSet = 
                               (DicomLib.CharacterSets)
                               Enum.Parse(typeof(DicomLib.CharacterSets), source.CharSet),
                       };
        }
        /// <summary>
        /// Convert a Period into a DateTime? array representing beginning and end dates.
        /// </summary>
        /// <param name="period"></param>
        /// <returns></returns>
        public static DateTime?[] ToDateTimePeriod(this Period period)
        {
            // Each end bound is midnight after the last included day. If now is any time on day D,
            // Today gives D to D+1, Yesterday D-1 to D, and LastWeek D-7 to D+1 (eight calendar
            // days). LastMonth is a fixed 31 days back, not a calendar month. None gives two
            // nulls, meaning no bounds.
            switch (period)
            {
                case Period.None:
                    return new DateTime?[2];
                case Period.Today:
                    return new DateTime?[2] {DateTime.Now.Date, DateTime.Now.Date.AddDays(1)};
                case Period.Yesterday:
                    return new DateTime?[2] { DateTime.Now.Date.AddDays(-1), DateTime.Now.Date };
                case Period.LastWeek:
                    return new DateTime?[2] { DateTime.Now.Date.AddDays(-7), DateTime.Now.Date.AddDays(1) };
                case Period.LastMonth:
                    return new DateTime?[2] { DateTime.Now.Date.AddDays(-31), DateTime.Now.Date.AddDays(1) };
                case Period.LastYear:
                    return new DateTime?[2] { DateTime.Now.Date.AddYears(-1), DateTime.Now.Date.AddDays(1) };
            }
            throw new Exception();
        }

        /// <summary>
        /// Convert a Period into an object for the Text/Value combobox.
        /// </summary>
        /// <param name="period"></param>
        /// <returns></returns>
        public static object ToComboObject(this Period period)
        {
            // Each item exposes Text, the localized label from resources (empty for None), and
            // Value, the Period itself, so a combobox can use them as display and value members.
            switch (period)
            {
                case Period.None:
                    return new { Text = "", Value = period };
                case Period.Today:
                    return new { Text = Resources.String_Period_Today, Value = period };
                case Period.Yesterday:
                    return new { Text = Resources.String_Period_Yesterday, Value = period };
                case Period.LastWeek:
                    return new { Text = Resources.String_Period_LastWeek, Value = period };
                case Period.LastMonth:
                    return new { Text = Resources.String_Period_LastMonth, Value = period };
                case Period.LastYear:
                    return new { Text = Resources.String_Period_LastYear, Value = period };
            }
            throw new Exception();
        }
    }
}
