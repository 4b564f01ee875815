using Welsario.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Базовый класс типизированной последовательности DICOM
    /// </summary>
    public class DicomSequence
    {
        /// <summary>
        /// Идентификатор узла в конкретной реализации
        /// </summary>
        public Guid CID { get; set; }

        /// <summary>
        /// Защищённый конструктор без параметров, можно вызывать
        /// только в производном классе
        /// </summary>
        protected DicomSequence()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Защищённый конструктор
        /// </summary>
        protected DicomSequence(Guid cid)
        {
            this.CID = cid;
        }

        /// <summary>
        /// Защищённый конструктор из датасета
        /// </summary>
        protected DicomSequence(DicomDataSet dataset)
            : this(Guid.NewGuid())
        {
            SetFromDataSet(dataset);
        }

        /// <summary>
        /// Защищённый конструктор из датасета
        /// </summary>
        protected DicomSequence(Guid cid, DicomDataSet dataset)
            : this(cid)
        {
            SetFromDataSet(dataset);
        }

        /// <summary>
        /// Наполняет члены класса данными из датасета.
        /// </summary>
        public bool SetFromDataSet(DicomDataSet dataset)
        {
            return DicomElementAttribute.SetFromDicomElements(dataset, this);
        }

        /// <summary>
        /// Создаёт новый объект DicomSequence заполняя его данными их датасета
        /// </summary>
        public static DicomSequence FromDataSet(Type type, DicomDataSet dataset)
        {
            if (!type.IsSubclassOf(typeof(DicomSequence)))
            {
                throw new ArgumentException("Must be subclass of DicomSequence type.", "type");
            }
            // The true argument allows the non-public constructors that subclasses are expected to
            // have.
            DicomSequence seq = (DicomSequence)Activator.CreateInstance(type, true);
            // Returns null when the mapping reports failure instead of returning a partly filled
            // object.
            if (seq.SetFromDataSet(dataset))
            {
                return seq;
            }
            else
            {
                return null;
            }
        }

        private static Type GetEnumerableElementsType(Type type)
        {
            if (type.IsArray)
                return type.GetElementType();

            Type tEnum = type;
            if (tEnum.IsInterface && tEnum.IsGenericType &&
                type.GetGenericTypeDefinition().Equals(typeof(IEnumerable<>)))
                return type.GetGenericArguments()[0];

            foreach (var iType in type.GetInterfaces())
                if (iType.IsGenericType && iType.GetGenericTypeDefinition().Equals(typeof(IEnumerable<>)))
                    return iType.GetGenericArguments()[0];

            throw new ArgumentException("Ожидалось что будет передан тип IEnumerable<>");
        }

        /// <summary>
        /// The result is always a typed array of the element type, whatever collection type is
        /// passed in; items that fail to map become null.
        /// </summary>
        public static IList FromDataSet(Type type, DicomDataSet[] dataset)
        {
            Type elemType = GetEnumerableElementsType(type);

            if (!elemType.IsSubclassOf(typeof(DicomSequence)))
            {
                throw new ArgumentException("Must be array of types derived from DicomSequence type.", "type");
            }
            IList arr = (IList)Activator.CreateInstance(elemType.MakeArrayType(), dataset.Length);
            for (int i = 0; i < dataset.Length; i++)
            {
                arr[i] = FromDataSet(elemType, dataset[i]);
            }
            return arr;
        }

        /// <summary>
        /// Обновляет датасет исходными данными.
        /// </summary>
        public void UpdateDataSet(DicomDataSet dataset, bool checkType1, bool? signed)
        {
            DicomElementAttribute.UpdateDataSet(dataset, this, checkType1, signed);
        }

        /// <summary>
        /// Проверяет объект на корректность.
        /// </summary>
        /// <returns>Описание найденных в процессе работы метода ошибок, либо null</returns>
        public virtual System.Exception TryValidate()
        {
            return DicomElementAttribute.TryValidate(this, DicomLib.ReqType.Type1);
        }

        /// <summary>
        /// Проверяет объект на корректность.
        /// </summary>
        /// <exception>Ошибка, возникшая в процессе работы, если таковая имеется</exception>
        public void Validate()
        {
            var exc = TryValidate();
            if (exc != null)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Проверяет объект на корректность
        /// </summary>
        /// <returns>true, если объект прошёл валидацию, иначе - false</returns>
        public bool Valid()
        {
            return TryValidate() == null;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class DicomSequenceAttribute : Attribute
    {
        public readonly string SequenceName;

        public DicomSequenceAttribute(string sequenceName)
        {
            this.SequenceName = sequenceName;
        }
    }
}
