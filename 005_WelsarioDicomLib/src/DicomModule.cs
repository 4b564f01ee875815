using System;
using System.Reflection;
using System.Linq;
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Base class for all DICOM modules.
    /// </summary>
    public class DicomModule
    {
        #region Properties

        /// <summary>
        /// Fixed when the module is built. Each subclass passes its own constant, for example Cine
        /// uses 130 and Contrast uses 120.
        /// </summary>
        public readonly int Priority;

        #endregion


        #region Constructors

        public DicomModule(int priority)
        {
            Priority = priority;
        }


        /// <summary>
        /// Elements are loaded during construction. If SetFromDataSet returns false, that result is
        /// discarded, and the object is still returned half-filled.
        /// </summary>
        public DicomModule(DicomDataSet dataset, int priority)
        {
            Priority = priority;
            SetFromDataSet(dataset);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Sets all the DicomElementAttribute fields and 
        /// settable properties from a DicomDataSet object.
        /// </summary>
        /// <param name="dataset">DicomDataSet to be loaded</param>
        /// <returns>True if module could be set, false other wise.</returns>
        public bool SetFromDataSet(DicomDataSet dataset)
        {
            // The completion hook runs only after the attribute-driven load succeeds. A failed
            // load never reaches subclass post-processing.
            bool res = DicomElementAttribute.SetFromDicomElements(dataset, this);
            if (res)
                CompleteSetFromDataSet(dataset);

            return res;
        }


        /// <summary>
        /// Gives a chance to the module to complete setting it's state after the elements
        /// have been specifically read.
        /// </summary>
        /// <param name="dataset">DicomDataSet that was used to set the elements in this module.</param>
        protected virtual void CompleteSetFromDataSet(DicomDataSet dataset)
        {
            //Off by default
        }


        /// <summary>
        /// Gives a chance to the module to complete setting it's state after the elements
        /// have been specifically read.
        /// </summary>
        /// <param name="dataset">DicomDataSet that was used to set the elements in this module.</param>
        protected virtual void CompleteUpdateDataSet(DicomDataSet dataset, bool checkType1, bool? signed)
        {
            //Off by default
        }


        /// <summary>
        /// Sets a DicomDataSet given a module.
        /// </summary>
        /// <param name="dataset">DicomDataSet to be set.</param>
        public void UpdateDataSet(DicomDataSet dataset)
        {
            // Writes with Type 1 checking turned on. Unlike the three-argument overload, this does
            // not call CompleteUpdateDataSet.
            DicomElementAttribute.UpdateDataSet(dataset, this, true, null);
        }


        /// <summary>
        /// Sets a DicomDataSet given a module.
        /// </summary>
        /// <param name="dataset">DicomDataSet to be set.</param>
        public void UpdateDataSet(DicomDataSet dataset, bool checkType1)
        {
            // Also skips CompleteUpdateDataSet. Only the overload that takes a signed argument
            // runs the completion hook.
            DicomElementAttribute.UpdateDataSet(dataset, this, checkType1, null);
        }


        /// <summary>
        /// Sets a DicomDataSet given a module.
        /// </summary>
        /// <param name="dataset">DicomDataSet to be set.</param>
        public void UpdateDataSet(DicomDataSet dataset, bool checkType1, bool? signed)
        {
            // Elements are written first, so the completion hook can read or adjust them
            // afterwards.
            DicomElementAttribute.UpdateDataSet(dataset, this, checkType1, signed);
            CompleteUpdateDataSet(dataset, checkType1, signed);
        }


        /// <summary>
        /// Creates a new DicomDataSet based on a module.
        /// </summary>
        /// <returns>A new DicomDataSet based on the field and settable propeties found in the module.</returns>
        public DicomDataSet ToDataSet()
        {
            DicomDataSet dataset = new DicomDataSet();
            // Neither ToDataSet overload calls CompleteUpdateDataSet, so anything a subclass
            // writes in that hook is left out of the result.
            DicomElementAttribute.UpdateDataSet(dataset, this, true, null);
            return dataset;
        }


        /// <summary>
        /// Creates a new DicomDataSet based on a module.
        /// </summary>
        /// <returns>A new DicomDataSet based on the field and settable propeties found in the module.</returns>
        public DicomDataSet ToDataSet(bool checkType1, bool signed)
        {
            DicomDataSet dataset = new DicomDataSet();
            DicomElementAttribute.UpdateDataSet(dataset, this, checkType1, signed);
            return dataset;
        }


        /// <summary>
        /// Creates a new DicomModule object from a DicomDataSet object.
        /// </summary>
        /// <typeparam name="T">The Type of DicomModule to create.</typeparam>
        /// <param name="dataset">The DicomDataSet from which the module will be build.</param>
        /// <returns>A DicomModule or null if it was not possible to create it.</returns>
        public static T FromDataSet<T>(DicomDataSet dataset) where T : DicomModule
        {
            return (T)FromDataSet(typeof(T), dataset);
        }


        /// <summary>
        /// Creates a new DicomModule object from a DicomDataSet object.
        /// </summary>
        /// <param name="type">The Type of DicomModule to create.</param>
        /// <param name="dataset">The DicomDataSet from which the module will be build.</param>
        /// <returns>A DicomModule or null if it was not possible to create it.</returns>
        public static DicomModule FromDataSet(Type type, DicomDataSet dataset)
        {
            // Reject this check before CreateInstanceAndUnwrap is called, so the cast below can
            // only be reached for DicomModule subclasses.
            if (!type.IsSubclassOf(typeof(DicomModule)))
                throw new ArgumentException("Must be subclass of DicomModule class.", "type");

            AppDomain domain = AppDomain.CurrentDomain;
            // The type is looked up by name in the assembly that defines the requested type.
            Assembly assembly = Assembly.GetAssembly(type);

            // Creation goes through the public parameterless constructor. This means SetDefaults
            // runs before the dataset values are applied on top.
            DicomModule dicomModule = (DicomModule)domain.CreateInstanceAndUnwrap(
                assembly.FullName,
                type.FullName,
                false,
                BindingFlags.Default,
                null,
                new object[] { },
                null,
                null,
                null);

            // A failed load returns null rather than a half-set module, so callers of FromDataSet
            // must check for null.
            if (dicomModule.SetFromDataSet(dataset))
                return dicomModule;
            else
                return null;
        }


        /// <summary>
        /// Gets an array of all the DicomSequences in the module.
        /// </summary>
        /// <returns>An array of all the DicomSequences in the module.</returns>
        public DicomSequence[] GetDicomSequences()
        {
            // Collects every DicomSequence-valued member through reflection, so TryValidate can
            // walk nested items.
            return ReflectionHelper.GetMemberValues<DicomSequence>(this).ToArray();
        }


        /// <summary>
        /// Attempt to return all validation errors of the module.
        /// </summary>
        /// <returns>null if all Type1 elements are valid.</returns>
        public virtual Exception TryValidate()
        {
            //Validate the elements typed 
            Exception ex = DicomElementAttribute.TryValidate(this, D.ReqType.Type1);

            // Stops at the first failure. Type 1 elements are checked before any sequence, so only
            // one error is ever reported.
            if (ex != null)
                return ex;

            //Validate underlying Dicom Sequences
            foreach (DicomSequence seq in GetDicomSequences())
            {
                ex = seq.TryValidate();
                if (ex != null)
                    return ex;
            }

            return null;
        }


        /// <summary>
        /// Validate the values in a module by by throwing an exception it one was found.
        /// </summary>
        /// <exception cref="System.Exception">Thrown if a validation error is found.</exception>
        public void Validate()
        {
            Exception ex = TryValidate();
            if (ex != null)
                throw ex;
        }


        /// <summary>
        /// Checks if a module has type 1 values set properly.
        /// </summary>
        /// <returns>True if no errors are found, False otherwise.</returns>
        public bool Valid()
        {
            // A convenience that means "no exception". The validation exception itself is
            // discarded.
            return TryValidate() == null;
        }


        /// <summary>
        /// Allow a module to initialize its defaults.
        /// </summary>
        /// <param name="parentIOD">The IOD for which we are setting the defaults, 
        /// defaults can change depending on the parent IOD.</param>
        public virtual void SetDefaults(DicomIOD parentIOD)
        {
        }


        /// <summary>
        /// Combines a date and an optional time of day into a single DateTime.
        /// </summary>
        /// <param name="date">The date part.</param>
        /// <param name="time">The time of day to add to the date.</param>
        /// <returns>The combined value, or null if no date was given.</returns>
        protected DateTime? CombineDateTime(DateTime? date, TimeSpan? time)
        {
            // Without a date no DateTime can be built, so a time alone is dropped. With a date and
            // no time, the result falls at midnight.
            if (!date.HasValue)
                return null;

            DateTime combined = date.Value;
            // The time is added as an offset. For example, a date of 2 Jan plus 14:30 gives 2 Jan
            // 14:30. A TimeSpan of 24 hours or more rolls the result into the next day.
            if (time.HasValue)
                combined = combined.Add(time.Value);

            return combined;
        }

        #endregion
    }
}
