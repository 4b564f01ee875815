namespace Welsario.Dicom.Imaging {
    using Welsario.Codecs.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using System;

    /// <summary>
    ///  Базовое окружение создания DICOM-модулей.
    /// </summary>
    /// <remarks>
    ///  Объектный интерфейс позволяет разработчику приспособить работу построителя под требования
    ///  своего проекта.
    /// </remarks>
    /// <see href="impl_IDicomExportContext.htm">More.</see>
    /// <see href="impl_IDicomExportContext.htm">Дополнительная информация.</see>
    public interface IDicomExportContext
    {
        /// <summary>
        ///  Построение DICOM-модуля изображения.
        /// </summary>
        /// <param name="imageIOD">
        ///  IOD.
        /// </param>
        /// <param name="dicomModule">
        ///  DICOM-модуль для построения.
        /// </param>
        /// <param name="imageSeries">
        ///  Серия DICOM-объектов.
        /// </param>
        /// <param name="image">
        ///  Изображение.
        /// </param>
        /// <returns>
        ///  true - DICOM-модуль сформирован;
        ///  <br />
        ///  false - построение модуля пропущено.
        /// </returns>
        /// <exception cref="System.InvalidOperationException"> Неправильная последовательность вызова. </exception>
        /// <exception cref="System.ArgumentNullException"> Ошибка входных данных. </exception>
        /// <exception cref="System.ApplicationException"> Вложенное или критическое исключение. </exception>
        [System.Obsolete( "Рекомендуется IDicomExportContext2.FillDicomModule(DicomIOD dicomIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)", false )]
        bool FillDicomModule( GenericImageIOD imageIOD, DicomModule dicomModule,
                ImageSeries imageSeries, Image image );        

        /// <summary>
        ///  Получение набора атрибутов изображения.
        /// </summary>
        /// <param name="image">
        ///  Изображение.
        /// </param>
        /// <returns>
        ///  Набор атрибутов, ассоциированный с изображением.
        ///  <br />
        ///  null - нет данных.
        /// </returns>
        DicomDataSet GetDicomDataSet(Image image);

        /// <summary>
        ///  Поставщик средств наблюдения.
        /// </summary>
        IProgress IProgress
        {
            // The property name repeats its type name. Inside implementing classes, a reference to
            // IProgress can therefore mean either the member or the type, depending on context.
            get;
        }        

        /// <summary>
        ///  Включение режима форсированного преобразования синтаксиса передачи.
        /// </summary>
        /// <remarks>
        ///  Признак, означающий, что нужно преобразовывать изображения в форматы DICOM-синтаксисов
        /// передачи, отложив решение окончательного маршрута преобразования (например, в Secondary
        /// Capture) до последней попытки.
        /// </remarks>
        bool ForceTransferSyntaxConversion
        {
            // This is a get-only flag, so implementers may compute it on every read. Callers
            // should not assume two reads return the same value unless the implementation
            // guarantees it.
            get;
        }

        /// <summary>
        ///  Восстановление компрессии при преобразовании в формат синтаксиса передачи.
        /// </summary>
        ImageEncoderParameters EncoderParameters
        {
            // The contract does not state whether null is allowed. Any code reading this should
            // handle a null result rather than assume encoder parameters are always supplied.
            get;
        }

       
        /// <summary>
        ///  Выбор целевого синтаксиса передачи.
        /// </summary>
        /// <remarks>
        ///  Значение синтаксиса из группы Transfer Syntax, обозначающий желательный результат преобразования
        /// изображения в объекты DICOM.
        /// </remarks>
        string PreferedTransferSyntax
        {
            // The value is a plain string, so nothing in the type limits it to a known transfer
            // syntax. The contract does not say what null or an empty string means, so
            // implementers and callers need to agree on that themselves.
            get;
        }        

        /// <summary>
        ///  Устройство вторичного захвата изображения дополняется информацией об ошибке в случае ее
        /// возникновения.
        /// </summary>
        /// <remarks>
        ///  Признак, означающий, что в Secondary Capture Image Modules и
        /// Secondary Capture, Multi-Frame Image Modules данные об исключении должны быть дополнены данными об
        /// ошибках преобразования. (По нашему соглашению для контроля данных этого рода резервируется
        /// private-тег 0411 "ERR", в который помещаются имена возникших исключений вместе с параметрами.
        /// Рекомендуется также присвоить DICOM-объекту, содержащему информацию такого рода, категорию
        /// (Category) COMPROMISED.
        /// </remarks>
        bool TrySecondaryCaptureOnError
        {
            // This is read-only on the interface. Whether error data is added is decided entirely
            // by the implementer's getter, and the consumer has no way to set it.
            get;
        }

        /// <summary>
        ///  Включение принудительного маршрута преобразования Secondary Capture.
        /// </summary>
        /// <remarks>
        ///  Признак, означающий, что в, данном случае, необходимо сразу формировать
        /// Secondary Capture (нужно подавить первую "нормальную" попытку преобразования).
        /// </remarks>
        bool ForceToSecondaryCapture
        {
            // This flag overlaps with ForceTransferSyntaxConversion and
            // TrySecondaryCaptureOnError. The interface does not say which one wins when several
            // are true, so a combination of flags needs to stay consistent with whatever code
            // reads them.
            get;
        }        

        /// <summary>
        ///  Признак использования Multi-Frame формата для вторичного захвата.
        /// </summary>
        bool UseMultiFrameSecondaryCapture
        {
            // This flag only chooses between the single-frame and multi-frame secondary capture
            // form. It has meaning only when a secondary capture path is taken.
            get;
        }
    }

    /// <summary>
    ///  Окружение создания DICOM-модулей второго поколения.
    /// </summary>
    /// <remarks>
    ///  Объектный интерфейс позволяет разработчику приспособить работу построителя под требования
    ///  своего проекта.
    /// </remarks>
    /// <see href="impl_IDicomExportContext2.htm">More.</see>
    /// <see href="impl_IDicomExportContext2.htm">Дополнительная информация.</see>
    public interface IDicomExportContext2 : IDicomExportContext
    {
        /// <summary>
        ///  Кодовая страница для строковых данных DICOM.
        /// </summary>
        /// <remarks>
        ///  Кодовая страница для строковых данных DICOM.
        /// </remarks>
        DicomLib.CharacterSets CharacterSet
        {
            // Only contexts that implement IDicomExportContext2 expose this value. A context that
            // implements only the base interface provides no character set, so a caller must test
            // for the derived interface before reading it.
            get;
        }

        /// <summary>
        ///  Построение DICOM-модуля изображения.
        /// </summary>
        /// <param name="imageIOD">
        ///  IOD.
        /// </param>
        /// <param name="dicomModule">
        ///  DICOM-модуль для построения.
        /// </param>
        /// <param name="imageSeries">
        ///  Серия DICOM-объектов.
        /// </param>
        /// <param name="image">
        ///  Изображение.
        ///  <br />
        ///  "null" - для IOD, не основанных на изображении.
        /// </param>
        /// <returns>
        ///  true - DICOM-модуль сформирован;
        ///  <br />
        ///  false - построение модуля пропущено.
        /// </returns>
        /// <exception cref="System.InvalidOperationException"> Неправильная последовательность вызова. </exception>
        /// <exception cref="System.ArgumentNullException"> Ошибка входных данных. </exception>
        /// <exception cref="System.ApplicationException"> Вложенное или критическое исключение. </exception>
        bool FillDicomModule( DicomIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image );
    }
}
