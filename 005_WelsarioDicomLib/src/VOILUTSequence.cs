namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    /// <summary>
    /// Maps one item of the VOI LUT Sequence; Depth and Length read LUTDescriptor by index and need
    /// three values present.
    /// </summary>
    [DicomSequence("VOILUTSequence")]
    public class VOILUTSequence: DicomSequence
    {
        /// <summary>
        /// Three values which specify the number of entries in the LUT data, the first value mapped in the LUT, and the number of bits in each entry in the LUT Data.
        /// </summary>
        [DicomElement(0x0028_3002, VR.USorSS, ReqType.Type1)]
        public int[] LUTDescriptor;

        /// <summary>
        /// A free form explanation of the meaning of the LUT Data.
        /// </summary>
        [DicomElement(0x0028_3003, VR.LO, ReqType.Type3)]
        public string LUTExplanation;

        /// <summary>
        /// Lookup Table Data.
        /// </summary>
        [DicomElement(0x0028_3006, VR.OW, ReqType.Type1)]
        public byte[] LUTData;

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
            // Passes the descriptor and raw bytes straight to the shared helper with a last
            // argument of zero.
            return ImagePixelModule.GetLookupTableData16Bit(this.LUTDescriptor, this.LUTData, 0);
        }

        /// <summary>
        /// Gets the 8 bit lookup table data.
        /// </summary>
        /// <returns>The 8 bit lookup table data.</returns>
        public byte[] GetLookupTableData8()
        {
            // Use this rather than the 16-bit getter only when Depth is 8.
            return ImagePixelModule.GetLookupTableData8Bit(this.LUTDescriptor, this.LUTData, 0);
        }

        #region Constructors
        public VOILUTSequence() { }

        public VOILUTSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
