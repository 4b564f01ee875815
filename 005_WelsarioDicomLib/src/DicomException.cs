using System;
using System.Collections;
using System.Resources;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Класс пользовательских исключений, генерируемых библиотекой DicomLib.cs.
    /// Предоставляет всевозможные исключительные ситуации,
    /// которые могут возникнуть при работе с форматом данных DICOM.
    /// Этот класс не исключает возможности возникновения
    /// и других, стандартных, исключений .NetFramework, таких как
    /// InvalidCastException, ArrayBoundsException и т.д.
    /// </summary>
    [Serializable()]
    public class DicomException : Exception
    {
        #region Custom members
        /// <summary>
        /// Set once by each constructor and never changed afterwards, so callers can branch on it
        /// instead of parsing the message.
        /// </summary>
        private DicomExceptionType type;
        /// <summary>
        /// Возвращает тип исключительной ситуации.
        /// </summary>
        public DicomExceptionType Type
        {
            get { return type; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Создает новое исключение предоставленного типа.
        /// Сообщение для данного типа стандартное.
        /// </summary>
        /// <param name="type">Тип исключения.</param>
        public DicomException(DicomExceptionType type)
            : base(GetMessage(type, null))
        {
            this.type = type;
        }

        /// <summary>
        /// Создает новое исключение предоставленного типа.
        /// Сообщение для данного типа формируется стандартное,
        /// а затем дополняется комментарием.
        /// </summary>
        /// <param name="type">Тип исключения.</param>
        /// <param name="comment">Текст дополнительного комментария.</param>
        public DicomException(DicomExceptionType type, string comment)
            : base(GetMessage(type, comment))
        {
            this.type = type;
        }

        /// <summary>
        /// Создает новое исключение предоставленного типа.
        /// Сообщение для данного типа стандартное.
        /// В поле InnerException устанавливается исключение,
        /// предоставленное отладчику.
        /// </summary>
        /// <param name="type">Тип исключения.</param>
        /// <param name="ex">Существующее исключение, подлежащее срабатыванию.</param>
        public DicomException(DicomExceptionType type, Exception ex)
            : base(GetMessage(type, ""), ex)
        {
            this.type = type;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Lookup table from exception type to its fixed message text. A type with no entry here
        /// gets a null base text, so a new DicomExceptionType value needs a matching entry.
        /// </summary>
        static DictionaryEntry[] messageTable =
        {
			new DictionaryEntry(DicomExceptionType.General,
			"DICOM: General error"),
			new DictionaryEntry(DicomExceptionType.NotImplemented,
			"DICOM: Not implemented feature"),
			new DictionaryEntry(DicomExceptionType.InvalidTransferSyntax,
                        "DICOM: Not implemented transfer syntax"),
			new DictionaryEntry(DicomExceptionType.InvalidFile,
                        "DICOM: Not DICOM file"),
			new DictionaryEntry(DicomExceptionType.InvalidVR,
                        "DICOM: Invalid data value representation"),
			new DictionaryEntry(DicomExceptionType.InvalidLen,
                        "DICOM: Invalid data length"),
			new DictionaryEntry(DicomExceptionType.UndefinedLen,
                        "DICOM: Undefined data length"),
			new DictionaryEntry(DicomExceptionType.InvalidData,
                        "DICOM: Invalid data"),
			new DictionaryEntry(DicomExceptionType.UnexpectedElem,
                        "DICOM: Unexpected data element"),
			new DictionaryEntry(DicomExceptionType.BadCallSequence,
                        "DICOM: Bad call sequence"),
			new DictionaryEntry(DicomExceptionType.NoImageData,
                        "DICOM: No image data"),
			new DictionaryEntry(DicomExceptionType.Papyrus,
                        "DICOM: Not supported papyrus"),
			new DictionaryEntry(DicomExceptionType.NotImplementedSOPClass,
                        "DICOM: Not implemented SOP class"),
			new DictionaryEntry(DicomExceptionType.NotImplementedModule,
                        "DICOM: Not implemented modality"),
			new DictionaryEntry(DicomExceptionType.NotEvenDataLength,
                        "DICOM: Not even data length"),
			new DictionaryEntry(DicomExceptionType.ItemTagExpected,
                        "DICOM: Expected item element while reding sequence"),
			new DictionaryEntry(DicomExceptionType.ImagePixelModuleRequared,
                        "DICOM: Image pixel module absent in dataset."),
			new DictionaryEntry(DicomExceptionType.RequaredTagAbsent,
                        "DICOM: Requared tag absent.")
		};

        /// <summary>
        /// Вспомогательный метод DicomException.
        /// Возвращает стандартное (или дополненное комментарием) сообщение
        /// по коду ошибки.
        /// </summary>
        /// <param name="type">Тип ошибки.</param>
        /// <param name="comment">Комментарий, который будет добавлен к сообщению.
        /// Добавление комментария происходит в том случае, если его значение отлично
        /// от null.</param>
        /// <returns></returns>
        private static string GetMessage(DicomExceptionType type, string comment)
        {
            // Stays null when the type is not found in the table. In that case the message is
            // either null or starts with an empty part before " : comment".
            string str = null;
            // A linear scan is used because the table is small and is searched only when an
            // exception is built. The first matching entry wins, so a duplicate key has no effect.
            foreach (DictionaryEntry e in messageTable)
            {
                if ((DicomExceptionType)e.Key == type)
                {
                    str = (string)e.Value;
                    break;
                }
            }
            // A null comment gives the plain table text. An empty comment, as passed by the
            // inner-exception constructor, still adds the " : " separator.
            if (comment != null)
                return String.Format("{0} : {1}", str, comment);
            else
                return str;
        }
        #endregion

    }

}
