using System;
using System.ComponentModel;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services.DimseResponseStatuses
{
    #region ResponseStatus

    /// <summary>
    /// This is a DIMSE status value with a code, plus checks that sort the code into success,
    /// warning or failure.
    /// </summary>
    public class ResponseStatus : DicomSerializableObject
    {
        public ResponseStatus(int status)
        {
            Status = status;
        }

        [DicomElementAttribute(0x900, DicomLib.VR.US, Mandatory = DicomLib.ReqType.mandatory)]
        public int Status
        {
            get;
            private set;
        }

        /// <summary> Элемент Status содержит 0000H </summary>
        public bool Success
        {
            get
            {
                // Success means exactly 0x0000.
                return Status == 0x0;
            }
        }

        /// <summary>Элемент Status содержит Bxxx или FFxx (кроме FF00)</summary>
        /// <remarks>
        /// Value Warning:	Xxx (in hex):
        /// Coercion of Data Elements			B000
        /// Data Set does not match SOP Class		B007
        /// Elements discarded			        B006
        /// </remarks>
        public bool Warning
        {
            get
            {
                // A warning is any Bxxx code, or an FFxx code other than FF00. For example, 0xB007
                // and 0xFF01 are warnings, but 0xFF00 is not.
                return (Status & 0xF000) == 0xB000 || ((Status & 0xFF00) == 0xFF00 && (Status & 0xFF) != 0);
            }
        }

        /// <summary>Элемент Status содержит 0000H или значение предупреждения</summary>
        public bool SuccessOrWarning
        {
            get
            {
                return Success || Warning;
            }
        }

        /// <summary>Element Status содержит Axxx, Cxxx, 0110H или 0213H</summary>
        /// <remarks>
        /// Category Description		Category C Min ASCII Equivalent
        /// Failure			                Axyz
        /// Failure; Resource Limitation    a7yz
        /// Failure; SOP Class Unsupported	A9yz
        /// 
        /// Definitions:
        /// x = 0 or 2, retry may succeed
        /// x = 1 or 3, retry will continue to fail
        /// </remarks>
        public bool Failure
        {
            get
            {
                // Dividing by 4096 keeps the top hex digit. For example, 0xA700 gives 0xA, which
                // counts as failure, and 0xC001 gives 0xC, which also counts as failure.
                int category = Status / 4096;
                return category == 0xA || category == 0xC || Status == 0x110 || Status == 0x213;
            }
        }

        #region Реализация

        /// <summary> Создает экземпляр объекта статуса из набора DICOM данных. </summary>
        /// <param name="dataset"> Набор DICOM данных. </param>
        /// <returns> Экземпляр объекта статуса </returns>
        public static T FromDataSet<T>(DicomDataSet dataset) where T : ResponseStatus
        {
            // The cast throws if the code maps to a different class from T. For example, asking
            // for SuccessStatus with status 0x0110 fails.
            return (T)FromDataSet(dataset);
        }

        /// <summary> Создает экземпляр объекта статуса из набора DICOM данных. </summary>
        /// <param name="dataset"> Набор DICOM данных. </param>
        /// <returns> Экземпляр объекта статуса </returns>
        public static ResponseStatus FromDataSet(DicomDataSet dataset)
        {
            if (dataset == null)
                throw new ArgumentNullException("dataset");

            // The status lives in element (0000,0900) of the command data set.
            DicomElement dicomElem = dataset.FindItem(0x900);
            if (dicomElem == null)
                throw new ArgumentException(string.Format("В переданных элементах DICOM должен быть елемент статуса (0000,0900)"), "dataset");

            // This cast requires the element to hold a boxed int; any other data type throws here.
            int status = (int)dicomElem.Data;
            switch (status)
            {
                case 0x0:
                    return new SuccessStatus();
                // Only this status code reads its extra fields from the data set. The other known
                // codes are returned without them.
                case 0x110:
                    ProcessingFailureStatus pfs = new ProcessingFailureStatus();
                    DicomElementAttribute.SetFromDicomElements(dataset, pfs);
                    return pfs;
                case 0x213:
                    return new ResourceLimitationStatus();
                // Codes not listed above keep their number but have no subclass, so callers should
                // use the Success, Warning and Failure checks on them.
                default:
                    return new ResponseStatus(status);
            }
        }

        /// <summary> Создает экземпляр объекта статуса, который говорит об успешном выполнении запроса </summary>
        /// <returns> </returns>
        public static ResponseStatus CreateSuccess()
        {
            return new SuccessStatus();
        }

        /// <summary> Создает экземпляр объекта статуса, говорящего об ошибке выполнения </summary>
        /// <returns> </returns>
        public static ResponseStatus CreateProcessingFailure()
        {
            return new ProcessingFailureStatus();
        }

        /// <summary> Создает экземпляр объекта статуса, говорящего об ошибке выполнения </summary>
        /// <returns> </returns>
        public static ResponseStatus CreateProcessingFailure(string errorID, string errorComment)
        {
            // Both values are optional and may be null.
            return new ProcessingFailureStatus() { ErrorID = errorID, ErrorComment = errorComment };
        }

        /// <summary> Создает экземпляр объекта статуса, говорящего о превышении лимита ресурсов </summary>
        /// <returns> </returns>
        public static ResponseStatus CreateResourceLimitation()
        {
            return new ResourceLimitationStatus();
        }

        #endregion
    }

    /// <summary> PS 3.7 C.1.1 </summary>
    [Description("PS 3.7 C.1.1")]
    public class SuccessStatus : ResponseStatus
    {
        public SuccessStatus()
            : base(0)
        { }
    }

    /// <summary> PS 3.7 C.5.21 </summary>
    [Description("PS 3.7 C.5.21")]
    public class ProcessingFailureStatus : ResponseStatus
    {
        public ProcessingFailureStatus()
            : base(0x110)
        { }

        /// <summary> Для ответа на запрос с DataSet'ом - UID SopClass инициировавшего запроса, приведшего к ошибке. Required if request DataSet was sent. </summary>
        [DicomElementAttribute(0x2, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.optional)]
        public string AffectedSOPClassUID
        {
            get;
            set;
        }

        /// <summary> Для ответа на запрос с DataSet'ом - UID Instance + запрос которого приведший к ошибке. Required if request DataSet was sent. </summary>
        [DicomElementAttribute(0x1000, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.optional)]
        public string AffectedSOPInstanceUID
        {
            get;
            set;
        }

        /// <summary> Комментарий условий отказа </summary>
        [DicomElementAttribute(0x902, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.optional)]
        public string ErrorComment
        {
            get;
            set;
        }

        /// <summary> Идентификатор ошибки </summary>
        [DicomElementAttribute(0x903, DicomLib.VR.US, Mandatory = DicomLib.ReqType.optional)]
        public string ErrorID
        {
            get;
            set;
        }
    }

    /// <summary> PS 3.7 C.5.21 </summary>
    [Description("PS 3.7 C.5.21")]
    public class ResourceLimitationStatus : ResponseStatus
    {
        public ResourceLimitationStatus()
            : base(0x213)
        { }
    }

    #endregion
}
