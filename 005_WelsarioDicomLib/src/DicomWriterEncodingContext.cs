using System.IO;
using Welsario.Framework;

namespace Welsario.Dicom.Lib
{
    public class DicomWriterEncodingContext
    {
        private System.Text.Encoding _encoding;
        private DicomLib.CharacterSets _characterSet;
        /// <summary>
        /// Character set used in place of WindowsCyrillic; the setter rejects WindowsCyrillic
        /// itself.
        /// </summary>
        private DicomLib.CharacterSets _characterSetForCP1251;
        private bool _temporaryContext;

        /// <summary>
        /// Допустимо ли записывать символы, которые не содержит стандартная кодовая таблица Windows-125{1,2,8} 
        /// с помощью транслитерации или таблицы соответствий
        /// </summary>
        public bool CanTransliterate { get; set; }

        /// <summary>
        /// Нужно ли в тег (0008,0005) писать флаг DicomLib.BinaryValues.WindowsLatin1EncodingNameTagValue
        /// если не задана, задана DicomLib.CharacterSets.Latin1CharSetCode или
        /// равен DicomLib.WindowsDefaultEncodingCode
        /// </summary>
        public bool WriteDefaultEncodingTag { get; set; }
        /// <summary>
        /// Кодовая таблица по умолчанию, если не задана в атрибуте или равна
        /// DicomLib.CharacterSets.Latin1CharSetCode или DicomLib.CharacterSets.WindowsLatin1
        /// равен DicomLib.WindowsDefaultEncodingCode
        /// </summary>
        public static System.Text.Encoding DefaultEncoding
        {
            get { return System.Text.Encoding.GetEncoding(1252); }
        }

        #region public properties
        public System.Text.Encoding Encoding
        {
            get
            {
                // Encoding is built from the character set on first use; setting a character set
                // clears it so it is rebuilt later.
                if (_encoding == null)//режим чтения
                    _encoding = DicomLib.GetEncoding(_characterSet);

                return _encoding;
            }
        }

        public DicomLib.CharacterSets CharacterSet
        {
            get { return _characterSet; }
            set
            {
                _characterSet = value;
                _encoding = null;
            }
        }

        public bool TemporaryContext { get { return _temporaryContext; } }


        public DicomLib.CharacterSets CharacterSetForCP1251
        {
            get { return _characterSetForCP1251; }
            set
            {
                if (value == DicomLib.CharacterSets.WindowsCyrillic)
                    throw new InvalidDataException("Не допустимое значение 'DicomLib.CharacterSets.CP1251' для свойства 'DicomWriter.EncodingContext.CharacterSetForCP1251'").SetEventUID("50db8b69-94c5-4f9e-8bba-d90126294408");
                _characterSetForCP1251 = value;
            }
        }

        //=================================================
        public void ResetContext()
        {
            // Only a temporary context is reset; a persistent one keeps its character set between
            // writes.
            if (_temporaryContext)
            {
                _encoding = null;
                _characterSet = DicomLib.CharacterSets.NotSet;
            }
        }
        #endregion
    }
}
