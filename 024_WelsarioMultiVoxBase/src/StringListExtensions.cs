namespace Welsario.MultiVox.Base
{
    public static class StringListExtensions
    {
        /// <summary>
        /// The values of a multi-valued DICOM string as one string, separated by backslashes as in
        /// the data set ("ORIGINAL\\PRIMARY"); null for no values.
        /// </summary>
        public static string ToStringList(this string[] values)
        {
            return values == null ? null : string.Join("\\", values);
        }
    }
}
