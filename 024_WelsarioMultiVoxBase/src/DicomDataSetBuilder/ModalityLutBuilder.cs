using System;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.DicomDataSetBuilder
{
    /// <summary>
    /// Writes a modality LUT into the Modality LUT module, as a lookup table sequence (Lut) or as
    /// rescale slope and intercept (Rescale).
    /// </summary>
    public class ModalityLutBuilder : IDataSetBuilder
    {
        public enum MLType
        {
            Lut,
            Rescale
        }

        private readonly ModalityLut modalityLut;
        private readonly MLType type;

        public ModalityLutBuilder(ModalityLut modalityLut, MLType type)
        {
            this.modalityLut = modalityLut;
            this.type = type;
        }

        public void UpdateDataSet(DicomDataSet dataSet)
        {
            var module = new ModalityLUTModule(dataSet);
            UpdateModule(module);
            module.UpdateDataSet(dataSet, false);
        }

        public void UpdateModule(DicomModule module)
        {
            var mlModule = module as ModalityLUTModule;
            if (mlModule == null)
                return;

            if (type == MLType.Rescale)
            {
                mlModule.ModalityLUTSequence = null;
                mlModule.RescaleSlope = modalityLut.Slope;
                mlModule.RescaleIntercept = modalityLut.Intercept;
                return;
            }

            // Entry i maps the stored value i - Offset (the table is read at value + Offset), so
            // the first mapped value is -Offset. 16-bit entries are written little endian.
            var table = modalityLut.Table.ToArray();
            bool wide = modalityLut.Table_US != null;
            var data = wide
                ? modalityLut.Table_US.SelectMany(w => BitConverter.GetBytes(w)).ToArray()
                : (byte[])modalityLut.Table_B.Clone();
            mlModule.ModalityLUTSequence = new ModalityLUTSequence
            {
                LUTDescriptor = new[] { table.Length == 65536 ? 0 : table.Length, -modalityLut.Offset, wide ? 16 : 8 },
                LUTData = data,
                ModalityLUTType = "US"
            };
            mlModule.RescaleSlope = null;
            mlModule.RescaleIntercept = null;
            mlModule.RescaleType = null;
        }
    }
}
