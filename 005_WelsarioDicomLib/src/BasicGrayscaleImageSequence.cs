namespace Welsario.Dicom.Lib
{
    using System;
    using System.Collections.Generic;
    using static Welsario.Dicom.Lib.DicomLib;

    /// <summary>
    /// Image item for grayscale printing; TryValidate limits it to one unsigned sample of 8 or 12
    /// stored bits.
    /// </summary>
    [DicomSequence("BasicGrayscaleImageSequence")]
    public class BasicGrayscaleImageSequence: DicomSequence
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

        #region Constructors
        /// <summary>
        /// Copies pixel attributes from an image pixel module so the item can be checked by
        /// TryValidate before use.
        /// </summary>
        public BasicGrayscaleImageSequence(ImagePixelModule imagePixel)
        {
            if (imagePixel == null)
                throw new ArgumentNullException(nameof(imagePixel));

            this.SamplesPerPixel = imagePixel.SamplesPerPixel;
            this.PhotometricInterpretation = imagePixel.PhotometricInterpretation;
            this.Rows = imagePixel.Rows;
            this.Columns = imagePixel.Columns;

            // The aspect ratio array is cloned, so later changes to the source array do not reach
            // this item; a null ratio stays null because the tag is Type 3.
            if (imagePixel.PixelAspectRatio != null)
                this.PixelAspectRatio = (int[])imagePixel.PixelAspectRatio.Clone();

            this.BitsAllocated = imagePixel.BitsAllocated;
            this.BitsStored = imagePixel.BitsStored;
            this.HighBit = imagePixel.HighBit;
            this.PixelRepresentation = imagePixel.PixelRepresentation;

            // Pixel data is not cloned: this item and the source module refer to the same sequence
            // object.
            this.PixelData = imagePixel.PixelData;
        }

        /// <summary>
        /// Returns the first failed rule as an exception instead of throwing, and null when every
        /// rule holds.
        /// </summary>
        public override Exception TryValidate()
        {
            // Base checks run first, so a failure there is reported before any pixel rule.
            Exception exception = base.TryValidate();
            if (exception != null)
                return exception;

            if (this.SamplesPerPixel != 1)
                return new DicomSequenceValidationException($"{nameof(SamplesPerPixel)} != 1", this);

            // Only the two monochrome interpretations are accepted; any other string, including
            // null, fails.
            if (this.PhotometricInterpretation != "MONOCHROME1" && this.PhotometricInterpretation != "MONOCHROME2")
                return new DicomSequenceValidationException(
                    $"{nameof(this.PhotometricInterpretation)} != MONOCHROME1 && {nameof(this.PhotometricInterpretation)} != MONOCHROME2", this);

            // Only 8 or 12 stored bits are accepted, so every other depth stops here before the
            // allocation checks.
            if (this.BitsStored != 8 && this.BitsStored != 12)
                return new DicomSequenceValidationException($"{nameof(this.BitsStored)} != 8 && {nameof(this.BitsStored)} != 12", this);

            // Each stored depth fixes its layout: 8 stored bits need 8 allocated and high bit 7.
            if (this.BitsStored == 8)
            {
                if (this.BitsAllocated != 8)
                    return new DicomSequenceValidationException($"{nameof(this.BitsAllocated)} != 8", this);

                if (this.HighBit != 7)
                    return new DicomSequenceValidationException($"{nameof(this.HighBit)} != 7", this);
            }
            else
            {
                // For 12 stored bits the sample sits in a 16-bit word with high bit 11, so bits 0
                // to 11 hold the value.
                if (this.BitsAllocated != 16) 
                    return new DicomSequenceValidationException($"{nameof(this.BitsAllocated)} != 16", this);

                if (this.HighBit != 11)
                    return new DicomSequenceValidationException($"{nameof(this.HighBit)} != 11", this);
            }

            // A nonzero representation means signed samples, which this item rejects.
            if (this.PixelRepresentation != 0)
                return new DicomSequenceValidationException($"{nameof(this.PixelRepresentation)} != 0. Must be unsiged.", this);
            
            return null;
        }

        public BasicGrayscaleImageSequence() { }

        public BasicGrayscaleImageSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
