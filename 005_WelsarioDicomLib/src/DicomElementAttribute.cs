using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Определяет атрибут одного элемента DICOM.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DicomElementAttribute : Attribute
    {
        /// <summary>
        /// Тэг последовательности.
        /// </summary>
        public uint SQTag;

        /// <summary>
        /// Тэг элемента.
        /// </summary>
        public uint Tag;

        /// <summary>
        /// Тип значения.
        /// </summary>
        public VR VR;

        /// <summary>
        /// Тип обязательности вывода в DICOM DIR файл.
        /// </summary>
        public ReqType Mandatory;

        /// <summary>
        /// Значение по умолчанию.
        /// </summary>
        public object DefaultValue = null;

        /// <summary>
        /// Тэг из закрытой (нечётной) группы MultiVox.
        /// </summary>
        public bool IsPrivate;

        /// <summary>
        /// Filled in by GetDicomElementAttributes. An attribute built by hand has no member until
        /// it is found through reflection.
        /// </summary>
        MemberInfo _memberInfo;

        /// <summary>
        /// Поле объекта которое содержит значение элемента DICOM.
        /// </summary>
        public MemberInfo MemberInfo
        {
            get { return _memberInfo; }
            private set { _memberInfo = value; }
        }

        MethodInfo _setPropertyMethodInfo;

        /// <summary>
        /// Метод объекта, который устанавливает значение элемента DICOM.
        /// </summary>
        public MethodInfo SetPropertyMethodInfo
        {
            get { return _setPropertyMethodInfo; }
            private set { _setPropertyMethodInfo = value; }
        }

        MethodInfo _getPropertyMethodInfo;
        /// <summary>
        /// Метод объекта, который получает значение элемента DICOM.
        /// </summary>
        public MethodInfo GetPropertyMethodInfo
        {
            get { return _getPropertyMethodInfo; }
            private set { _getPropertyMethodInfo = value; }
        }

        /// <summary>
        /// Создает новый атрибут элемента DICOM.
        /// </summary>
        /// <param name="sqTag">Тэг последовательности.</param>
        /// <param name="tag">Тэг элемента.</param>
        /// <param name="vr">Тип значения.</param>
        /// <param name="mandatory">Тип обязательности вывода в DICOM DIR файл.</param>
        public DicomElementAttribute(uint sqTag, uint tag, VR vr, ReqType mandatory)
        {
            SQTag = sqTag;
            Tag = tag;
            VR = vr;
            Mandatory = mandatory;
        }

        /// <summary>
        /// Создает новый атрибут элемента DICOM.
        /// </summary>
        /// <param name="tag">Тэг элемента.</param>
        /// <param name="vr">Тип значения.</param>
        public DicomElementAttribute(uint tag, VR vr)
            : this(0, tag, vr, ReqType.Type1)
        { }

        /// <summary>
        /// Создает новый атрибут элемента DICOM.
        /// </summary>
        /// <param name="tag">Тэг элемента.</param>
        /// <param name="vr">Тип значения.</param>
        /// <param name="mandatory">Тип обязательности вывода в DICOM DIR файл.</param>
        public DicomElementAttribute(uint tag, VR vr, ReqType mandatory)
            : this(0, tag, vr, mandatory)
        {}

        /// <summary>
        /// Assumes the member is either a field or a property; any other MemberInfo fails the cast.
        /// </summary>
        Type MemberType
        {
            get
            {
                if (_memberInfo is FieldInfo)
                    return ((FieldInfo)_memberInfo).FieldType;
                else
                    return ((PropertyInfo)_memberInfo).PropertyType;
            }
        }

        void SetValue(object obj, object val)
        {
            if (_memberInfo is FieldInfo)
                ((FieldInfo)_memberInfo).SetValue(obj, val);
            else
                _setPropertyMethodInfo.Invoke(obj, new[] { val });
        }

        object GetValue(object obj)
        {
            if (_memberInfo is FieldInfo)
                return ((FieldInfo)_memberInfo).GetValue(obj);
            else
                return _getPropertyMethodInfo.Invoke(obj, new object[0]);
        }

        internal class DicomElementAttributesCache
        {
            /// <summary>
            /// ThreadStatic on an instance field has no effect: the one static cache instance is
            /// shared by every thread, so every access to the dictionary takes a lock on it.
            /// </summary>
            [ThreadStatic]
            Dictionary<Type, Welsario.Framework.Tuple<DicomElementAttribute[], bool>> _dict = new Dictionary<Type, Welsario.Framework.Tuple<DicomElementAttribute[], bool>>();

            public DicomElementAttribute[] GetCachedAttributes(Type guid, bool withSetAccessor)
            {
                lock (_dict)
                {
                    Welsario.Framework.Tuple<DicomElementAttribute[], bool> attributes;
                    if (!_dict.TryGetValue(guid, out attributes))
                        return null;

                    // An entry stored for the other kind of request cannot serve this one, so it is
                    // dropped and reflected again.
                    if (attributes.Value2 != withSetAccessor) // сохранены без SetAccessor
                    {
                        _dict.Remove(guid);                    // принудительно переизвлекаем
                        return null;
                    }
                    else
                        return attributes.Value1;
                }
            }

            public void AddCachedAttributes(Type guid, DicomElementAttribute[] attributes, bool withSetAccesor)
            {
                Welsario.Framework.Tuple<DicomElementAttribute[], bool> unused;
                // Only the first entry for a GUID is kept. After a removal in GetCachedAttributes,
                // the fresh entry is the one added.
                lock (_dict)
                {
                    if (!_dict.TryGetValue(guid, out unused))
                        _dict.Add(guid, new Welsario.Framework.Tuple<DicomElementAttribute[], bool>(attributes, withSetAccesor));
                }
            }
        }

        static DicomElementAttributesCache _sDicomElementAttributesCache = new DicomElementAttributesCache();

        static DicomElementAttribute[] GetDicomElementAttributes(object obj)
        {
            return GetDicomElementAttributes(obj, true);
        }

        static DicomElementAttribute[] GetDicomElementAttributes(object obj, bool withSetAccessor)
        {
            Type type = obj.GetType();
            // The cache is keyed by the type itself: Mono gives every type without a GuidAttribute
            // the same empty Type.GUID.
            DicomElementAttribute[] attributes = _sDicomElementAttributesCache.GetCachedAttributes(type, withSetAccessor);
            if (attributes != null)
                return attributes;

            List<DicomElementAttribute> list = new List<DicomElementAttribute>();

            // Ищем атрибуты на полях
            foreach (FieldInfo fi in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                // The instances come from GetCustomAttributes, and the member is stored on them
                // and then cached, so each cached attribute carries exactly one member.
                foreach (DicomElementAttribute att in (DicomElementAttribute[])fi.GetCustomAttributes(typeof(DicomElementAttribute), true))
                {
                    att.MemberInfo = fi;
                    list.Add(att);
                }
            }

            // Ищем атрибуты на свойствах
            foreach (PropertyInfo pi in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                var accessors = pi.GetAccessors(false);

                MethodInfo getter = null;
                foreach (MethodInfo mi in accessors)
                    if (mi.Name.Substring(0, 4).CompareTo("get_") == 0 && mi.GetParameters().Length == 0)
                    {
                        getter = mi;
                        break;
                    }
                // Properties without a public getter are skipped entirely, even when they are
                // marked.
                if (getter == null)
                    continue;

                MethodInfo setter = null;
                if (withSetAccessor)
                {
                    foreach (MethodInfo mi in accessors)
                        if (mi.Name.Substring(0, 4).CompareTo("set_") == 0 && mi.GetParameters().Length == 1)
                        {
                            setter = mi;
                            break;
                        }
                    // When setters are required, read-only properties are left out, so they never
                    // take part in SetFromDicomElements or TryValidate.
                    if (setter == null)
                        continue;
                }

                foreach (DicomElementAttribute att in (DicomElementAttribute[])pi.GetCustomAttributes(typeof(DicomElementAttribute), true))
                {
                    att.MemberInfo = pi;
                    att.GetPropertyMethodInfo = getter;
                    att.SetPropertyMethodInfo = setter;
                    list.Add(att);
                }
            }

            attributes = list.ToArray();
            _sDicomElementAttributesCache.AddCachedAttributes(type, attributes, withSetAccessor);
            return attributes;
        }

        /// <summary>
        /// Обновляет DICOM DataSet, используя DICOM атрибуты объекта.
        /// </summary>
        /// <param name="dataset">DicomDataSet, который необходимо обновить.</param>
        /// <param name="obj">Объект, из которого брать данные.</param>
        /// <returns>True, если хотя бы одно поле DicomDataSet было обновлено.</returns>
        public static bool UpdateDataSet(DicomDataSet dataset, object obj)
        {
            return UpdateDataSet(dataset, obj, true, null);
        }

        /// <summary>
        /// Обновляет DICOM DataSet, используя DICOM атрибуты объекта.
        /// </summary>
        /// <param name="dataset">DicomDataSet, который необходимо обновить.</param>
        /// <param name="obj">Объект, из которого брать данные.</param>
        /// <param name="checkType1">Проверяет, что атрибут Type1 имеет значение. <see cref="ReqType.Type1"/></param>
        /// <returns>True, если хотя бы одно поле DicomDataSet было обновлено.</returns>
        public static bool UpdateDataSet(DicomDataSet dataset, object obj, bool checkType1)
        {
            return UpdateDataSet(dataset, obj, checkType1, null);
        }

        internal static bool TryExecute(Action action, Action actionOnFault, bool throwException)
        {
            if (throwException)
            {
                action();
                return true;
            }

            try { action(); }
            catch (Exception) 
            { 
                actionOnFault(); 
                return false; 
            }
            return true;
        }

        /// <summary>
        /// Обновляет DICOM DataSet, используя DICOM атрибуты объекта.
        /// </summary>
        /// <param name="dataset">DicomDataSet, который необходимо обновить.</param>
        /// <param name="obj">Объект, из которого брать данные.</param>
        /// <param name="checkType1">Проверяет, что атрибут Type1 имеет значение. <see cref="ReqType.Type1"/></param>
        /// <param name="signed">Знаковость значений для элементов с типом US или SS.</param>
        /// <returns>True, если хотя бы одно поле DicomDataSet было обновлено.</returns>
        public static bool UpdateDataSet(DicomDataSet dataset, object obj, bool checkType1, bool? signed)
        {
            if (obj == null)
                return false;

            bool dirty = false;
            // Setters are not required here, so read-only properties are also written out.
            foreach (var attr in GetDicomElementAttributes(obj, false))
            {
                object val = attr.GetValue(obj);
                if (val == null)
                {
                    // A null Type1 value aborts the whole update when checkType1 is set; otherwise
                    // it is skipped like Type3.
                    if (checkType1 && attr.Mandatory == ReqType.Type1)
                        throw new MandatoryTagAbsentException(attr, obj);

                    // Type2 values go on as null and become an empty element; every other null is
                    // skipped.
                    if (attr.Mandatory != ReqType.Type2) //Type2 должен присутствовать всегда, независимо является ли значенние null или нет.
                        continue;
                }

                // A nested value becomes a one-item DicomDataSet array. If it fails and Type1 is
                // not enforced, val becomes null and an empty element is still added.
                if (val is IDicomSerializable)
                    TryExecute(
                        () => { var sqObj = new DicomDataSet[] { new DicomDataSet() }; (val as IDicomSerializable).UpdateDataSet(sqObj[0], checkType1, signed); val = sqObj; },
                        () => { val = null; }, 
                        checkType1 && (attr.Mandatory == ReqType.Type1)
                      );
                else if (val is DicomSequence)
                    TryExecute(
                        () => { var sqObj = new DicomDataSet[] { new DicomDataSet() }; (val as DicomSequence).UpdateDataSet(sqObj[0], checkType1, signed); val = sqObj; },
                        () => { val = null; },
                        checkType1 && (attr.Mandatory == ReqType.Type1)
                      );
                else if (val is IEnumerable<DicomSequence>)
                    TryExecute(
                        () =>
                        {
                            // Arrays are used as they are, and other enumerables are copied once,
                            // so each item maps to one item of the sequence in the same order.
                            var sequence = val is DicomSequence[] ? (DicomSequence[])val : new List<DicomSequence>((IEnumerable<DicomSequence>)val).ToArray();
                            var sqObj = new DicomDataSet[sequence.Length];
                            for (int i = 0; i < sequence.Length; i++)
                            {
                                sqObj[i] = new DicomDataSet();
                                sequence[i].UpdateDataSet(sqObj[i], checkType1, signed);
                            }
                            val = sqObj;
                        },
                        () => { val = null; },
                        checkType1 && (attr.Mandatory == ReqType.Type1)
                      );

                VR elementVR = attr.VR;
                if (attr.VR == VR.USorSS)
                {
                    // When no signedness is given, USorSS is written as US. The choice is made
                    // once and kept for the rest of the loop, so later USorSS attributes get the
                    // same VR.
                    if (signed == null)
                        signed = false;

                    elementVR = signed.Value ? VR.SS : VR.US;
                }

                // A failed conversion still adds an element for the tag, with Error set, unless
                // Type1 is enforced, in which case the exception propagates.
                DicomElement elem = null;
                if(val != null)
                    TryExecute(() => { elem = DicomElement.CreateInstance(attr.Tag, elementVR, val); },
                        () => { elem = new DicomElement(attr.Tag, elementVR) { Error = true }; },
                        checkType1 && (attr.Mandatory == ReqType.Type1));
                else
                    elem = new DicomElement(attr.Tag, elementVR);

                // The element is added even when it is empty, so dirty is true whenever any
                // attribute reached this point.
                dataset.Add(elem);
                dirty = true;
            }
            return dirty;
        }

        public class MandatoryTagAbsentException : Exception
        {
            public MandatoryTagAbsentException(DicomElementAttribute attr, object obj)
                : base(CreateMessage(attr, obj))
            { }

            static string CreateMessage(DicomElementAttribute attr, object obj)
            {
                var item = StandardItems.FindItem(attr.Tag);
                var tagName = item != null ? item.ToString() : DicomTaggedItem.PrintTag(attr.Tag);
                // MemberInfo is always set for attributes found by reflection, so the second
                // branch is reached only by a hand-built attribute.
                if (attr.MemberInfo != null)
                    return string.Format("Отсутствует обязательный атрибут '{0}' (поле '{1}' объекта '{2}')", tagName, attr.MemberInfo.Name, obj);
                else
                    return string.Format("Отсутствует обязательный атрибут '{0}' (свойство '{1}'объекта '{2}')", tagName, attr.SetPropertyMethodInfo.Name, obj);
            }
        }

        /// <summary>
        /// Проверяет наличие обязательных атрибутов объекта.
        /// </summary>
        /// <param name="obj">Объект предназначенный для проверки.</param>
        /// <param name="reqTypeLevel">Наименее строгий проверяемый тип обязательности.</param>
        public static Exception TryValidate(object obj, ReqType reqTypeLevel)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            foreach (var attr in GetDicomElementAttributes(obj))
            {
                // Lower ReqType values are stricter, so Type2 also checks Type1. A DefaultValue
                // counts as present.
                if ((attr.GetValue(obj) ?? attr.DefaultValue) == null && attr.Mandatory <= reqTypeLevel)
                    return new MandatoryTagAbsentException(attr, obj);
            }

            // Returns the first missing attribute, in reflection order, instead of throwing;
            // Validate and Valid wrap this.
            return null;
        }

        public static void Validate(object obj, ReqType reqTypeLevel)
        {
            var ex = TryValidate(obj, reqTypeLevel);
            if (ex != null)
                throw ex;
        }

        public static bool Valid(object obj, ReqType reqTypeLevel)
        {
            return TryValidate(obj, reqTypeLevel) == null;
        }

        /// <summary>
        /// Обновляет значения объекта на основе Dicom атрибутов.
        /// </summary>
        /// <param name="dataset">DICOM DataSet из которого берутся значения.</param>
        /// <param name="obj">Объект, который обновляется.</param>
        public static bool SetFromDicomElements(DicomDataSet dataset, object obj)
        {
            return SetFromDicomElements(dataset, obj, false);
        }

        static bool IsIEnumerable(Type type)
        {
            if (type.IsArray)
                return true;

            // Strings count as enumerable here as well, because String implements IEnumerable.
            if (type
                .GetInterfaces()
                .Where(i => i == typeof(IEnumerable))
                .Any())
                return true;

            return false;
        }

        /// <summary>
        /// Обновляет значения объекта на основе Dicom атрибутов.
        /// </summary>
        /// <param name="dataset">DICOM DataSet из которого берутся значения.</param>
        /// <param name="obj">Объект, который обновляется.</param>
        /// <param name="checkType1">Проверяет, что атрибут Type1 имеет значение. <see cref="ReqType.Type1"/></param>
        public static bool SetFromDicomElements(DicomDataSet dataset, object obj, bool checkType1)
        {
            bool res = false;
            foreach (var attr in GetDicomElementAttributes(obj))
            {
                // A missing tag yields null and leaves the member as it is, unless the Type1 check
                // throws.
                object val = dataset.GetData(attr.SQTag, attr.Tag, false);

                // Sequence data is converted unless the member itself is a DicomDataSet array, in
                // which case it is assigned directly.
                if (val is DicomDataSet[] && attr.MemberType != typeof(DicomDataSet[])) 
                {
                    var sqList = val as DicomDataSet[];

                    // A single item fills an existing object in place, or creates a new one. A
                    // conversion error skips the member without touching the Type1 check.
                    if (!IsIEnumerable(attr.MemberType) && sqList.Length == 1)
                    {
                        var currentVal = attr.GetValue(obj);
                        if (attr.MemberType.GetInterface("IDicomSerializable", false) != null)
                        {

                            var serObject = (IDicomSerializable)attr.GetValue(obj);
                            try
                            {
                                if (serObject == null)
                                    serObject = DicomSerializableObject.FromDataSet(attr.MemberType, sqList[0]);
                                else
                                    serObject.SetFromDataSet(sqList[0]);

                                val = serObject;
                            }
                            catch (Exception)
                            { continue; }
                        }
                        else if (attr.MemberType.IsSubclassOf(typeof(DicomSequence)))
                        {
                            var seqObject = (DicomSequence)attr.GetValue(obj);
                            try
                            {
                                if (seqObject == null)
                                    seqObject = DicomSequence.FromDataSet(attr.MemberType, sqList[0]);
                                else
                                    seqObject.SetFromDataSet(sqList[0]);

                                val = seqObject;
                            }
                            catch (Exception)
                            { continue; }
                        }
                    }
                    else if (IsIEnumerable(attr.MemberType)) 
                    {
                        try { val = DicomSequence.FromDataSet(attr.MemberType, sqList); }
                        catch (Exception)
                        { continue; }
                    }
                    else
                        val = null;
                }

                if (val == null)
                {
                    if (checkType1 && attr.Mandatory == ReqType.Type1)
                        throw new MandatoryTagAbsentException(attr, obj);
                }
                else
                {
                    // Any other value is assigned as it is, so its runtime type must match the
                    // member or the reflection call throws.
                    attr.SetValue(obj, val);
                    res = true;
                }
            }
            return res;
        }
    }
}
