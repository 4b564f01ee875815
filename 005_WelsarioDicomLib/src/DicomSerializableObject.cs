/*
 * Maps an object's DicomElementAttribute members to and from a DicomDataSet, handing each
 * direction to DicomElementAttribute. ToDataSet fills a fresh data set through the virtual
 * one-argument UpdateDataSet, so an override there also changes ToDataSet. FromDataSet creates an
 * instance of the requested type and fills it from the data set.
 */
using System.Runtime.Serialization;

namespace Welsario.Dicom.Lib
{
    //==========================================================================
    [DataContract()]
    public abstract class DicomSerializableObject : IDicomSerializable
    {
        #region methods: IDicomSerializable Members

        //-------------------------------------------------------------------
        /// <summary>
        /// Инициализирует элементы объекта (с атрибутом DicomAttribute)
        /// из набора DICOM-элементов
        /// </summary>
        public virtual void UpdateDataSet(DicomDataSet dataset, bool checkType1, bool? signed)
        {
            DicomElementAttribute.UpdateDataSet(dataset, this, checkType1, signed);
        }
        public virtual void UpdateDataSet(DicomDataSet dataset)
        {
            DicomElementAttribute.UpdateDataSet(dataset, this);
        }

        //------------------------
        public DicomDataSet ToDataSet()
        {
            DicomDataSet datatset = new DicomDataSet();
            UpdateDataSet(datatset);


            return datatset;
        }

        //------------------------
        /// <summary>
        /// Инициализирует элементы объекта (с атрибутом DicomAttribute)
        /// из набора DICOM-элементов
        /// </summary>
        public void SetFromDataSet(DicomDataSet dataset)
        {
            DicomElementAttribute.SetFromDicomElements(dataset, this);
        }

        //--------------------------
        public static T FromDataSet<T>(DicomDataSet dataset) where T : IDicomSerializable
        {
            return (T)FromDataSet(typeof(T), dataset);
        }

        //--------------------------
        public static IDicomSerializable FromDataSet(System.Type type, DicomDataSet dataset)
        {
            // Passing true lets Activator use a non-public parameterless constructor. A type
            // without one throws MissingMethodException, and a type that is not IDicomSerializable
            // fails the cast.
            IDicomSerializable obj = (IDicomSerializable)System.Activator.CreateInstance(type,true);
  
            DicomElementAttribute.SetFromDicomElements(dataset,obj);
            return obj;
        }
        #endregion

    }
}
