using System;
using System.Collections.Generic;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DicomDataSetBuilder
{
    /// <summary>
    /// Copies modules from a source data set: the general ones every image has (patient, study,
    /// series, equipment, image) and those added with AddModuleType. Elements missing from the
    /// source are left out, without the Type 1 check.
    /// </summary>
    public class ModulesDataSetBuilder : IDataSetBuilder
    {
        private readonly DicomDataSet source;
        private readonly List<Type> moduleTypes = new List<Type>
        {
            typeof(PatientModule), typeof(StudyModule), typeof(SeriesModule), typeof(EquipmentModule), typeof(ImageModule)
        };

        public ModulesDataSetBuilder(DicomDataSet source)
        {
            this.source = source;
        }

        public void AddModuleType(Type moduleType)
        {
            if (!moduleTypes.Contains(moduleType))
                moduleTypes.Add(moduleType);
        }

        public void UpdateDataSet(DicomDataSet dataSet)
        {
            foreach (var type in moduleTypes)
            {
                var module = (DicomModule)Activator.CreateInstance(type, source);
                module.UpdateDataSet(dataSet, false);
            }
        }

        /// <summary>
        /// A module of one of the chosen types is filled from the source; others are left as they
        /// are.
        /// </summary>
        public void UpdateModule(DicomModule module)
        {
            if (moduleTypes.Contains(module.GetType()))
                module.SetFromDataSet(source);
        }
    }
}
