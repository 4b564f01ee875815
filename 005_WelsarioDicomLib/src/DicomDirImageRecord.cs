using System;
using System.IO;
using System.Collections.Generic;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Запись о секции Image внутри файла DICOMDIR.
    /// </summary>
    public class DicomDirImageRecord : DicomDirRecord
    {
        /// <summary>
        /// Путь к файлу относительно корня каталога пациента, записанный по правилам файловой системы, 
        /// используемой в DICOM, т.е. сегменты пути разделяются символом '\'. Каждый элемент (название 
        /// файла или сегмент пути), разделенный символом '\' должен состоять из символов отличных от пробела. 
        /// Общее количество символов в пути не должно превышать 255, при этом каждый элемент пути может 
        /// содержать не более 8 символов во избежание проблем с совместимостью с др. системами.
        /// Кодирование: uppercase DSCHAR.
        /// </summary>
        [DicomElement(0x41500u, VR.CS, Mandatory = ReqType.Type1)]
        public string[] TagReferencedFileID;

        /// <summary>
        /// Информация об объекте о котором создана запись.
        /// ClassUID объекта IOD Class сохраненного в файле <see cref="TagReferencedFileID"/>. 
        /// Такой же как и в SOP Class UID во SOP Common Module.
        /// </summary>
        [DicomElement(0x41510u, VR.UI, Mandatory = ReqType.Type1)]
        public string TagReferencedSOPClassUIDInFile;

        /// <summary>
        /// Информация об объекте о котором создана запись.
        /// UID экземпляра объекта IOD Class сохраненного в файле <see cref="TagReferencedFileID"/>. 
        /// Такой же как и SOP Instance UID во SOP Common Module.
        /// </summary>
        [DicomElement(0x41511u, VR.UI, Mandatory = ReqType.Type1)]
        public string TagReferencedSOPInstanceUIDInFile;

        /// <summary>
        /// Информация об объекте о котором создана запись.
        /// Valur field для Transfer Syntax, использованного для encode объекта в файле <see cref="TagReferencedFileID"/>. 
        /// Такое же но только для мета-заголовка в файле DICOM DIR.
        /// </summary>
        [DicomElement(0x41512u, VR.UI, Mandatory = ReqType.Type1)]
        public string TagReferencedTransferSyntaxUIDInFile;

        /// <summary>
        /// Instance Number копия атрибута из IOD Image объекта. 
        /// </summary>
        [DicomElement(0x200013u, VR.IS, Mandatory = ReqType.Type1)]
        public int TagInstanceNumber;

        /// <summary>
        /// Icon Image Sequence.
        /// Иллюстративная копия атрибутов из Icon Image Module соответствующих объекта CT. 
        /// </summary>
        [DicomElement(0x880200u, VR.SQ, Mandatory = ReqType.Type3)]
        public IconImageSequence TagIconImageSequence;

        /// <summary>
        /// Stays non-null from construction onward, because the ImageModule setter rejects null, so
        /// SetFromDataSet can fill it without a check.
        /// </summary>
        private ImageModule _imageModule = new ImageModule();

        /// <summary>
        /// Создает запись типа Image.
        /// </summary>
        public DicomDirImageRecord()
            : base(TypeEnum.Image)
        { }

        /// <summary>
        /// Создает запись типа Image по данным полученным из класса IOD.
        /// </summary>
        public DicomDirImageRecord(SOPCommonModule sopCommon, ImageModule imageModule)
            : this()
        {
            // A missing image number becomes 0 rather than null, since TagInstanceNumber is a
            // plain int.
            TagInstanceNumber = sopCommon.ImageNumber ?? default(int);
            TagReferencedSOPClassUIDInFile = sopCommon.SOPClassUID;
            TagReferencedSOPInstanceUIDInFile = sopCommon.SOPInstanceUID;
            // A null module keeps the empty module created at construction, because the property
            // setter would throw on null.
            if (imageModule != null)
                ImageModule = imageModule;
        }

        /// <summary>
        /// Получает установленный из IOD Image объект ImageModule.
        /// </summary>
        public ImageModule ImageModule
        {
            get { return _imageModule; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // The icon sequence is taken from the module before storing it, so the record's
                // Type3 icon tag always follows the module last assigned.
                TagIconImageSequence = value.IconImageSequence;
                _imageModule = value;
            }
        }

        /// <summary>Путь к файлу относительно корня каталога пациента, записанный по правилам файловой
        /// системы, используемой в DICOM, т.е. сегменты пути разделяются символом '\'.</summary>
        /// <remarks>Устанавливая это свойство, Вы можете использовать как прямые, так и обратные слеши '\\'
        /// '/' для разделеления сегментов пути - в зависимости от системы, выполняющей чтение этого тега.</remarks>
        public string ReferencedFileID
        {
            get 
            {
                // Returns a joined copy; callers never get the stored array. This throws if no
                // file ID has been set, because the array is still null.
                var val = new string[TagReferencedFileID.Length];
                TagReferencedFileID.CopyTo(val, 0);
                return string.Join(@"\", val);
            }
            set 
            {
                // Both '\' and '/' split segments, so "A/B\C" is stored as three segments and read
                // back as "A\B\C".
                var parsed = ParseReferenceFileIDValue(value);
                TagReferencedFileID = new string[parsed.Length];
                parsed.CopyTo(TagReferencedFileID, 0);
            }
        }

        private static string[] ParseReferenceFileIDValue(string val)
        {
            // Consecutive separators produce empty segments, and these pass both length checks.
            var parsed = val.Split('\\', '/');
            // At most 8 segments are allowed, so "A\B\C\D\E\F\G\H\I" (nine) is rejected.
            if (parsed.Length > 8)
                throw new InvalidDataException(string.Format(
                    "Can't set value '{0}' to ReferencedFileID of DICOM DIR image record. Contain " +
                    "more then 8 segments.", val));

            foreach (var s in parsed)
            {
                // Each segment may have at most 8 characters: "IMAGE001" passes and "IMAGE0001"
                // (nine) fails.
                if (s.Length > 8)
                    throw new InvalidDataException(string.Format(
                        "Can't set value '{0}' to ReferencedFileID of DICOM DIR image record. Segment '{1}'" +
                        " contain more then 8 symbols.", val, s));
            }
            return parsed;
        }

        /// <summary>
        /// Устанавливает ссылки на SOP Class и SOP Instance по данным файла.
        /// </summary>
        public override void SetFromFileDataSet(DicomDataSet dataset)
        {
            // The base class runs first, then the SOP references are overwritten from the file's
            // SOP Common data.
            base.SetFromFileDataSet(dataset);
            var sopCommon = new SOPCommonModule(dataset);
            TagReferencedSOPClassUIDInFile = sopCommon.SOPClassUID;
            TagReferencedSOPInstanceUIDInFile = sopCommon.SOPInstanceUID;
        }

        internal override DicomDirImageRecord AddImageRecord(DicomIOD iod)
        {
            // An Image record is already a leaf, so adding an image to it returns the record
            // itself.
            return this; //Если запись типа Image добавляем ее в себя
        }

        /// <summary>
        /// Проверяет корректность значения <see cref="ReferencedFileID"/>.
        /// </summary>
        public override void Validate()
        {
            // Re-parses the joined path, so the segment count and length rules apply to whatever
            // the field holds.
            ParseReferenceFileIDValue(ReferencedFileID);
        }

        internal override void SetFromDataSet(DicomDataSet dataset)
        {
            // The record's own tags are read with the Type1 check, so a missing mandatory tag
            // throws; the image module is then filled without that check.
            DicomElementAttribute.SetFromDicomElements(dataset, this, true);
            DicomElementAttribute.SetFromDicomElements(dataset, _imageModule, false);
        }
    }
}
