using Welsario.Dicom.Lib;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.DicomDataSetBuilder
{
    /// <summary>
    /// Writes the window of the LUT parameters as one Window Center/Width pair of the VOI LUT
    /// module.
    /// </summary>
    public class VOILutBuilder : IDataSetBuilder
    {
        private readonly LutParams lutParams;

        public VOILutBuilder(LutParams lutParams)
        {
            this.lutParams = lutParams;
        }

        public void UpdateDataSet(DicomDataSet dataSet)
        {
            var module = new VOILUTModule(dataSet);
            UpdateModule(module);
            module.UpdateDataSet(dataSet, false);
        }

        public void UpdateModule(DicomModule module)
        {
            var voiLut = module as VOILUTModule;
            if (voiLut == null)
                return;
            voiLut.WindowCenter = new double[] { lutParams.Level };
            voiLut.WindowWidth = new double[] { lutParams.Width };
        }
    }
}
