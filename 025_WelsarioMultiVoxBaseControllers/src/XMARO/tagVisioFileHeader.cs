namespace Welsario.MultiVox.BaseControllers.XMARO
{


    /// <summary>
    /// Описывает формат файла Visio
    /// </summary>
    public struct tagVisioFileHeader
    {
        /// <summary>
        /// Field order sets the header layout; all fields are 32-bit ints.
        /// </summary>
        public int headerSize;/* Байт в заголовке */
        public int cx, cy;/* Размер изображения кадра */
        public int amplify;/* Множитель */
        public int exp;/* Выдержка */
        public int sumCadrs;/* Кол-во кадров */
        /// <summary>
        /// Values: 0 both fields, 1 odd, 2 even.
        /// </summary>
        public int iiField;/* Поступающие поля 0-оба 1-нечет 2-чет*/
    }
}
