using System;
using System.Runtime.Serialization;

using Welsario.Dicom.Lib;

using t = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Services {

    /// <summary>
    /// Представляет объект, используемый для поиска записей DICOM по указанному файлу DICOM.
    /// </summary>
    public abstract class ImageLevelBaseObject : DicomSerializableObject {

        /// <summary>
        /// Уникальный идентификатор пациента.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.PatientID
                     , t.VR.LO
                     , Mandatory = t.ReqType.Manadatory )]
        public string PatientID;

        /// <summary>
        /// Уникальный идентификатор корневого исследования.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.StudyInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory )]
        public string StudyInstanceUID;

        /// <summary>
        /// Уникальный идентификатор исследования.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.SeriesInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory )]
        public string SeriesInstanceUID;

        /// <summary>
        /// Уникальные идентификаторы образов.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.SOPInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory )]
        public string[] SOPInstanceUIDs;

        /// <summary>
        /// Уровень представления.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.QueryRetrieveLevel
                     , t.VR.CS )]
        public string QueryRetrieveLevel = "IMAGE";

    }

    /// <summary>
    /// Представляет объект, используемый для запроса ЭИИ для получения образов.
    /// </summary>
    public class ImageLevelRetrieve : ImageLevelBaseObject, IDicomRetrieveObject {
    }

    /// <summary>
    /// Представляет объект, используемый для запроса списка КИ образов (DICOM-файлов).
    /// </summary>
    public class ImageLevelQuery : ImageLevelBaseObject, IDicomQueryObject {

        /// <summary>
        /// Номер образа.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.InstanceNumber, t.VR.IS, Mandatory = t.ReqType.Manadatory)]
        public int? ImageNumber;

        /// <summary>
        /// Количество кадров.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.NumberOfFrames, t.VR.IS, Mandatory = t.ReqType.Optional)]
        public int? NumberOfFrames;

    }

    /// <summary>
    /// Представляет объект, возвращающий результат запроса списка пациентов.
    /// </summary>
    public class PatientLevelQueryResponse : DicomSerializableObject, IDicomQueryResponseObject {

        /// <summary>
        /// Уникальный идентификатор пациента.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.PatientID
                     , t.VR.LO
                     , Mandatory = t.ReqType.Manadatory )]
        public string PatientID;

        /// <summary>
        /// Имя пациента.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.PatientName
                     , t.VR.PN
                     , Mandatory = t.ReqType.Manadatory )]
        public string PatientName;

        /// <summary>
        /// Дата рождения.
        /// </summary>
        [DataMember]
        [DicomElement((int) t.Tags.PatientBirthDate
                     , t.VR.DA
                     , Mandatory = t.ReqType.Optional)]
        public DateTime? PatientBirthDate;


        /// <summary>
        /// Пол пациента.
        /// </summary>
        [DataMember]
        [DicomElement((int) t.Tags.PatientSex
                     , t.VR.CS
                     , Mandatory = t.ReqType.Optional)]
        public string PatientSex;

        /// <summary>
        /// Комментарии о пациенте.
        /// </summary>
        [DataMember]
        [DicomElement((int) t.Tags.PatientComments
                     , t.VR.LT
                     , Mandatory = t.ReqType.Optional)]
        public string PatientComments = "No Patient Comments";

        /// <summary>
        /// Уровень представления.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.QueryRetrieveLevel
                     , t.VR.CS )]
        public string QueryRetrieveLevel = "PATIENT";

        /// <summary>
        /// Возвращает строку, рассказывающую едалее кратко и нескучно, что представляет собой данный объект.
        /// </summary>
        /// <remarks>Я написал это для того, чтобы можно было контролировать данные, которые возвращает SCP ПА.
        /// Например, в интерфейсе ПНИ мне доступна только часть свойств объекта. Для других свойств (например, дата и время исследвоания) отображается реакция на то, что они не заполенны.
        /// Эта перегрузка лишь позволяет получить содержимое этих объектов не в отладчике.
        /// </remarks>
        public override string ToString() {
            // Formats every field, null ones included, so values the archive left unfilled show up
            // as empty quotes in log or console output instead of being hidden. A missing birth
            // date prints as '' because a null DateTime? formats as empty text; the doubled braces
            // print as literal braces around the field list.
            return string.Format( "{0}{{PatientID = '{1}', PatientName = '{2}', PatientBirthDate = '{3}', PatientSex = '{4}', PatientComments = '{5}'}}"
                                , GetType()
                                , PatientID
                                , PatientName
                                , PatientBirthDate
                                , PatientSex
                                , PatientComments );
        }

    }

    /// <summary>
    /// Представляет собой объект, используемый для возвращения результатов запроса данных уровня ЭИИ.
    /// </summary>
    [DataContract]
    public abstract class StudyLevelQueryResponseObject : DicomSerializableObject, IDicomQueryResponseObject {

        /// <summary>
        /// Уникальный идентификатор пациента.
        /// </summary>
        [DataMember]
        [DicomElement( (int) t.Tags.PatientID
                     , t.VR.LO
                     , Mandatory = t.ReqType.Manadatory )]
        public string PatientID;

        /// <summary>
        /// Дата исследвоания.
        /// </summary>
        [DataMember]
        [DicomElement((int) t.Tags.StudyDate
                     , t.VR.DA
                     , Mandatory = t.ReqType.Manadatory)]
        public DateTime StudyDate;

        /// <summary>
        /// Время исследвоания.
        /// </summary>
        [DataMember]
        [DicomElement((int) t.Tags.StudyTime
                     , t.VR.TM
                     , Mandatory = t.ReqType.Manadatory)]
        public TimeSpan StudyTime;


        /// <summary>
        /// Уникальный идентификатор корневого исследования.
        /// </summary>
        [DataMember]
        [DicomElement( (int)t.Tags.StudyInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory )]
        public string StudyInstanceUID;

        /// <summary>
        /// Номер заявки на исследование.
        /// </summary>
        [DataMember]
        [DicomElement( (int)t.Tags.AccessionNumber
                     , t.VR.SH
                     , Mandatory = t.ReqType.Manadatory )]
        public string AccessionNumber;

        /// <summary>
        /// Номер исследования.
        /// </summary>
        [DataMember]
        [DicomElement( (int)t.Tags.StudyID
                     , t.VR.SH
                     , Mandatory = t.ReqType.Manadatory )]
        public string StudyID;

        /// <summary>
        /// Описание исследования.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.StudyDescription
                     , t.VR.LO
                     , Mandatory = t.ReqType.Optional)]
        public string StudyDescription = "No Study Description";

        /// <summary>
        /// Используемые при исследовании методы визуализации.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.ModalitiesInStudy
                     , t.VR.CS
                     , Mandatory = t.ReqType.Optional)]
        public string[] ModalitiesInStudy;


        /// <summary>
        /// Наименование учреждения, в котором проводилось обследование.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.InstitutionName
                     , t.VR.LO
                     , Mandatory = t.ReqType.Optional)]
        public string InstitutionName;

        /// <summary>
        /// Лечащей врач направивший пациента на исследование.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.ReferringPhysicianName
                     , t.VR.PN
                     , Mandatory = t.ReqType.Optional)]
        public string ReferringPhysicianName;

        /// <summary>
        /// Отделение проводившее обследование.
        /// </summary>
        [DataMember(Name="InstitutionalDepartmentName")]
        [DicomElement((int)t.Tags.InstitutionalDepartmentName
                     , t.VR.LO
                     , Mandatory = t.ReqType.Optional)]
        public string InstitutionalDepartmentName;

        /// <summary>
        /// Количество полуючснных по запросу РД.
        /// </summary>
        [DicomElement((int)t.Tags.NumberOfStudyRelatedSeries
                     , t.VR.IS
                     , Mandatory = t.ReqType.Optional)]
        public int? NumberOfStudyRelatedSeries;

        /// <summary>
        /// Количество полученных по запросу образов.
        /// </summary>
        [DicomElement((int)t.Tags.NumberOfStudyRelatedInstances
                     , t.VR.IS
                     , Mandatory = t.ReqType.Optional)]
        public int? NumberOfStudyRelatedInstances;


        /// <summary>
        /// Уровень представления.
        /// </summary>
        [DataMember]
        [DicomElement( (int)t.Tags.QueryRetrieveLevel
                     , t.VR.CS )]
        public string QueryRetrieveLevel = "STUDY";

    }

    /// <summary>
    /// Представляет объект, возвращающий результат запроса данных уровня ЭИИ - для PatientRoot.
    /// </summary>
    public class StudyLevelForPatientRootQueryResponse : StudyLevelQueryResponseObject {
    }

    /// <summary>
    /// Представляет объект, возвращающий результат запроса данных уровня ЭИИ - для StudyRoot.
    /// </summary>
    [DataContract]
    public class StudyLevelForStudyRootQueryResponse : StudyLevelQueryResponseObject {

        /// <summary>
        /// Имя пациента.
        /// </summary>
        [DataMember]
        [DicomElement( (int)t.Tags.PatientName
                     , t.VR.PN
                     , Mandatory = t.ReqType.Manadatory )]
        public string PatientName;

        /// <summary>
        /// Дата рождения.
        /// </summary>
        [DataMember]
        [DicomElement( (int)t.Tags.PatientBirthDate
                     , t.VR.DA
                     , Mandatory = t.ReqType.Optional )]
        public DateTime? PatientBirthDate;


        /// <summary>
        /// Пол пациента.
        /// </summary>
        [DataMember]
        [DicomElement( (int)t.Tags.PatientSex
                     , t.VR.CS
                     , Mandatory = t.ReqType.Optional )]
        public string PatientSex;

        /// <summary>
        /// Комментарии о пациенте.
        /// </summary>
        [DataMember]
        [DicomElement( (int)t.Tags.PatientComments
                     , t.VR.LT
                     , Mandatory = t.ReqType.Optional )]
        public string PatientComments = "No Patient Comments";

    }

    /// <summary>
    /// Представляет объект, возвращающий результат запроса списка РД.
    /// </summary>
    public class SeriesLevelQueryResponse : DicomSerializableObject, IDicomQueryResponseObject {

        /// <summary>
        /// Уникальный идентификатор пациента.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.PatientID
                     , t.VR.LO
                     , Mandatory = t.ReqType.Manadatory)]
        public string PatientID;

        /// <summary>
        /// Уникальный идентификатор корневого исследования.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.StudyInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory)]
        public string StudyInstanceUID;

        /// <summary>
        /// Уникальный идентификатор исследования.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.SeriesInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory)]
        public string SeriesInstanceUID;

        /// <summary>
        /// Вид исследовния.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.Modality
                     , t.VR.CS
                     , Mandatory = t.ReqType.Manadatory)]
        public string Modality;

        /// <summary>
        /// Номер серии РД.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.SeriesNumber
                     , t.VR.IS
                     , Mandatory = t.ReqType.Manadatory)]
        public int? SeriesNumber;

        /// <summary>
        /// Дата.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.SeriesDate
                     , t.VR.DA
                     , Mandatory = t.ReqType.Manadatory)]
        public DateTime SeriesDate;

        /// <summary>
        /// Время.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.SeriesTime
                     , t.VR.TM
                     , Mandatory = t.ReqType.Manadatory)]
        public TimeSpan SeriesTime;


        /// <summary>
        /// Описание РД.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.SeriesDescription
                     , t.VR.LO
                     , Mandatory = t.ReqType.Optional)]
        public string SeriesDescription = "No Series Description";

        /// <summary>
        /// Количество полученных по запросу образов.
        /// </summary>
        [DicomElement((int)t.Tags.NumberOfSeriesRelatedInstances
                     , t.VR.IS
                     , Mandatory = t.ReqType.Optional)]
        public int? NumberOfSeriesRelatedInstances;

        /// <summary>
        /// Уровень представления.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.QueryRetrieveLevel
                     , t.VR.CS)]
        public string QueryRetrieveLevel = "SERIES";

    }

    /// <summary>
    /// Представляет объект, возвращающий результат запроса списка образов.
    /// </summary>
    public class ImageLevelQueryResponse : DicomSerializableObject, IDicomQueryResponseObject {

        /// <summary>
        /// Уникальный идентификатор пациента.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.PatientID
                     , t.VR.LO
                     , Mandatory = t.ReqType.Manadatory)]
        public string PatientID;

        /// <summary>
        /// Уникальный идентификатор корневого исследования.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.StudyInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory)]
        public string StudyInstanceUID;

        /// <summary>
        /// Уникальный идентификатор исследования.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.SeriesInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory)]
        public string SeriesInstanceUID;

        /// <summary>
        /// Уникальный идентификатор образа.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.SOPInstanceUID
                     , t.VR.UI
                     , Mandatory = t.ReqType.Manadatory)]
        public string SOPInstanceUID;

        /// <summary>
        /// Номер образа.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.InstanceNumber, t.VR.IS, Mandatory = t.ReqType.Manadatory)]
        public int? ImageNumber;

        /// <summary>
        /// Количество кадров.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.NumberOfFrames, t.VR.IS, Mandatory = t.ReqType.Optional)]
        public int? NumberOfFrames;

        /// <summary>
        /// Уровень представления.
        /// </summary>
        [DataMember]
        [DicomElement((int)t.Tags.QueryRetrieveLevel
                     , t.VR.CS)]
        public string QueryRetrieveLevel = "IMAGE";
    }
}
