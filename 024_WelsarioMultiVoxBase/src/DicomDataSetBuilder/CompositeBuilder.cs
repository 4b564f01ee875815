using System.Collections.Generic;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DicomDataSetBuilder
{
    /// <summary>
    /// Runs its builders in the order they were added, so a later builder overwrites what an
    /// earlier one wrote.
    /// </summary>
    public class CompositeBuilder : IDataSetBuilder
    {
        private readonly List<IDataSetBuilder> builders = new List<IDataSetBuilder>();

        public void AddBuilder(IDataSetBuilder builder)
        {
            builders.Add(builder);
        }

        public void UpdateDataSet(DicomDataSet dataSet)
        {
            foreach (var builder in builders)
                builder.UpdateDataSet(dataSet);
        }

        public void UpdateModule(DicomModule module)
        {
            foreach (var builder in builders)
                builder.UpdateModule(module);
        }
    }
}
