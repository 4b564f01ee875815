namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    /// <summary>
    /// Maps one item of the Modality LUT Sequence; the getters below index LUTDescriptor directly,
    /// so they need it to hold at least three values.
    /// </summary>
    [DicomSequence("ModalityLUTSequence")]
    public class ModalityLUTSequence: DicomSequence
    {
        /// <summary>
        /// Provides the byte length of the lookup table data,
        /// and a specification of the value mapped to the first entry in the Lookup Table.
        /// </summary>
        [DicomElement(0x0028_3002, VR.USorSS, ReqType.Type1C)]
        public int[] LUTDescriptor;

        /// <summary>
        /// Contains the actual Lookup Table data. A LUT entry shall not have a value of zero.
        /// Lookup Tables are always mapped so that the following condition holds with K equal to zero.
        /// </summary>
        [DicomElement(0x0028_3006, VR.OW, ReqType.Type1C)]
        public byte[] LUTData;

        /// <summary>
        /// Describes the intended purpose or meaning of the data representing the LUT Data.
        /// </summary>
        [DicomElement(0x0028_3004, VR.LO, ReqType.Type1C)]
        public string ModalityLUTType;

        /// <summary>
        /// Free form explanation of the meaning of the LUT Data in Modality LUT Module.
        /// </summary>
        [DicomElement(0x0028_3003, VR.LO, ReqType.Type3)]
        public string LUTExplanation;

        /// <summary> Depth of LUT entries in nr of bits </summary>
        public int Depth => LUTDescriptor[2];

        /// <summary> Length of the lookup table entries </summary>
        public int Length => this.LUTDescriptor[0] != 0 ? this.LUTDescriptor[0] : 65536;

        /// <summary>
        /// Gets the 16 bit lookup table data.
        /// </summary>
        /// <returns>The 16 bit lookup table data.</returns>
        public ushort[] GetLookupTableData16()
        {
            // The descriptor and raw bytes are handed over as read, with a last argument of zero;
            // an absent LUTDescriptor or LUTData reaches the shared helper unchanged.
            return ImagePixelModule.GetLookupTableData16Bit(this.LUTDescriptor, this.LUTData, 0);
        }

        /// <summary>
        /// Gets the 8 bit lookup table data.
        /// </summary>
        /// <returns>The 8 bit lookup table data.</returns>
        public byte[] GetLookupTableData8()
        {
            // Same inputs as the 16-bit getter, so Depth decides which of the two suits the stored
            // table.
            return ImagePixelModule.GetLookupTableData8Bit(this.LUTDescriptor, this.LUTData, 0);
        }

        #region Constructors
        public ModalityLUTSequence() { }

        public ModalityLUTSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion // Constructors
    }
}
