namespace Welsario.MultiVox.Base
{
    public static class StringFormatExtensions
    {
        /// <summary>
        /// string.Format with this string as the format.
        /// </summary>
        public static string F(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
