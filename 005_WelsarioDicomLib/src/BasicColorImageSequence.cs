namespace Welsario.Dicom.Lib
{
    using System;
    using System.Collections.Generic;
    using static Welsario.Dicom.Lib.DicomLib;

    /// <summary>
    /// Image item for colour printing; TryValidate limits it to 8-bit unsigned RGB with a planar
    /// configuration of 1.
    /// </summary>
    [DicomSequence("BasicColorImageSequence")]
    public class BasicColorImageSequence: DicomSequence
    {
        /// <summary>
        /// Number of planes per pixel. Minimum value is 1.
        /// </summary>
        [DicomElement(0x0028_0002, VR.US, ReqType.Type1)]
        public int SamplesPerPixel;

        /// <summary>
        /// Specifies the intended interpretation of the pixel data.
        /// Since monochrome pixel values are always mapped for display in P-Values,
        /// MONOCHROME2 is interpreted as having maximum luminance at the P-Value with the largest shall have minimum
        /// luminance at the P-Value with the smallest numeric value.
        /// This Attribute may be modified by an Image Transform.
        /// </summary>
        [DicomElement(0x0028_0004, VR.CS, ReqType.Type1)]
        public string PhotometricInterpretation;

        /// <summary>
        /// The manner in which the rows and columns of the pixel data shall be encoded.
        /// 0 - The sample values for the first pixel are followed by the sample values for the second pixel.
        /// </summary>
        [DicomElement(0x0028_0006, VR.US, ReqType.Type1)]
        public int PlanarConfiguration;

        /// <summary>
        /// Number of rows in the image.
        /// Enumerated Values: greater than 0.
        /// </summary>
        [DicomElement(0x0028_0010, VR.US, ReqType.Type1)]
        public int Rows;

        /// <summary>
        /// Number of columns in the image.
        /// Enumerated Values: greater than 0.
        /// </summary>
        [DicomElement(0x0028_0011, VR.US, ReqType.Type1)]
        public int Columns;

        /// <summary>
        /// Specifies the ratio of the nominal height and width of the pixels, that are not necessarily square.
        /// The first value is the vertical size and the second value is the horiziontal size.
        /// </summary>
        [DicomElement(0x0028_0034, VR.IS, ReqType.Type3)]
        public int[] PixelAspectRatio;

        /// <summary>
        /// Number of bits allocated for each pixel sample.
        /// </summary>
        [DicomElement(0x0028_0100, VR.US, ReqType.Type1)]
        public int BitsAllocated;

        /// <summary>
        /// Number of bits stored for each pixel sample.
        /// </summary>
        [DicomElement(0x0028_0101, VR.US, ReqType.Type1)]
        public int BitsStored;

        /// <summary>
        /// Most significant bit for pixel sample data.
        /// Each sample shall have the same high bit.
        /// </summary>
        [DicomElement(0x0028_0102, VR.US, ReqType.Type1)]
        public int HighBit;

        /// <summary>
        /// Data representation of the pixel samples.
        /// 0000H = unsigned integer.
        /// </summary>
        [DicomElement(0x0028_0103, VR.US, ReqType.Type1)]
        public int PixelRepresentation;

        /// <summary>
        /// A data stream of pixel samples, which comprise the Image.
        /// </summary>
        [DicomElement(0x7FE0_0010U, VR.OW, ReqType.Type1)]
        public IEnumerable<DicomDataSet.PixelDataContainer> PixelData;

        /// <summary>
        /// Copies pixel attributes from an image pixel module so the item can be checked by
        /// TryValidate before use.
        /// </summary>
        public BasicColorImageSequence(ImagePixelModule imagePixel)
        {
            if (imagePixel == null)
                throw new ArgumentNullException(nameof(imagePixel));

            this.SamplesPerPixel = imagePixel.SamplesPerPixel;
            this.PhotometricInterpretation = imagePixel.PhotometricInterpretation;
            // Any planar configuration other than 1 becomes 0, so a source value such as 2 still
            // ends up failing the check for 1.
            this.PlanarConfiguration = imagePixel.PlanarConfiguration == 1 ? 1 : 0;
            this.Rows = imagePixel.Rows;
            this.Columns = imagePixel.Columns;

            // The aspect ratio array is cloned so this item keeps its own copy; null stays null
            // because the tag is Type 3.
            if (imagePixel.PixelAspectRatio != null)
                this.PixelAspectRatio = (int[])imagePixel.PixelAspectRatio.Clone();

            this.BitsAllocated = imagePixel.BitsAllocated;
            this.BitsStored = imagePixel.BitsStored;
            this.HighBit = imagePixel.HighBit;
            this.PixelRepresentation = imagePixel.PixelRepresentation;

            // Pixel data is shared with the source module, not copied.
            this.PixelData = imagePixel.PixelData;
        }

        /// <summary>
        /// Returns the first failed rule as an exception instead of throwing, and null when every
        /// rule holds.
        /// </summary>
        public override Exception TryValidate()
        {
            // Base checks run first, so a failure there is reported before any colour rule.
            Exception exception = base.TryValidate();
            if (exception != null)
                return exception;

            // RGB needs exactly three samples per pixel, one for each colour.
            if(this.SamplesPerPixel != 3)
                return new DicomSequenceValidationException($"{nameof(SamplesPerPixel)} != 3", this);

            if(this.PhotometricInterpretation != "RGB")
                return new DicomSequenceValidationException($"{nameof(this.PhotometricInterpretation)} != RGB", this);

            // Each colour sample must be a full byte: 8 stored, 8 allocated and high bit 7,
            // checked in that order.
            if(this.BitsStored != 8)
                return new DicomSequenceValidationException($"{nameof(this.BitsStored)} != 8", this);

            if(this.BitsAllocated != 8)
                return new DicomSequenceValidationException($"{nameof(this.BitsAllocated)} != 8", this);

            if(this.HighBit != 7)
                return new DicomSequenceValidationException($"{nameof(this.HighBit)} != 7", this);

            if (this.PixelRepresentation != 0)
                return new DicomSequenceValidationException($"{nameof(this.PixelRepresentation)} != 0. Must be unsiged.", this);

            // Checked last, so every other attribute must already pass before the planar
            // configuration is tested.
            if (this.PlanarConfiguration != 1)
                return new DicomSequenceValidationException($"{nameof(this.PlanarConfiguration)} != 1. Must be frame interleave.", this);

            return null;
        }

        #region Constructors
        public BasicColorImageSequence() { }

        public BasicColorImageSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
