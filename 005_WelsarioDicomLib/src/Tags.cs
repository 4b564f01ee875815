namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Tags of standard data elements (PS3.6 table 6-1), as GetData takes them.
    /// </summary>
    public static class Tags
    {
        public const uint ImagePosition = 0x00200032;
        public const uint ImageOrientation = 0x00200037;
        public const uint FrameOfReferenceUID = 0x00200052;
        public const uint PlanePositionSequence = 0x00209113;
        public const uint PlaneOrientationSequence = 0x00209116;
    }

    /// <summary>
    /// Pixel spacing tags, in the order a reader falls back through them.
    /// </summary>
    public static class DicomTag2
    {
        public const uint PixelSpacing = (uint)DicomLib.DataIdentifier.PixelSpacing;
        public const uint ImagerPixelSpacing = (uint)DicomLib.DataIdentifier.ImagerPixelSpacing;
        public const uint NominalScannedPixelSpacing = (uint)DicomLib.DataIdentifier.NominalScannedPixelSpacing;
    }

    public static class DICOM_TAGS
    {
        public const uint SliceThickness = 0x00180050;
    }

    public static class PresentationIntentExtensions
    {
        /// <summary>
        /// True when Presentation Intent Type (0008,0068) is FOR PRESENTATION.
        /// </summary>
        public static bool IsForPresentation(this DicomDataSet dataSet)
        {
            var intent = dataSet.GetData(0x00080068u) as string;
            return intent != null && intent.Trim() == "FOR PRESENTATION";
        }
    }
}

namespace Welsario.Dicom.Lib.DataTypes
{
    /// <summary>
    /// A DICOM tag: group in the high 16 bits, element in the low 16.
    /// </summary>
    public struct Tag
    {
        private readonly uint _value;

        public Tag(uint value)
        {
            _value = value;
        }

        public static explicit operator Tag(int value)
        {
            return new Tag(unchecked((uint)value));
        }

        public static explicit operator Tag(uint value)
        {
            return new Tag(value);
        }

        public static implicit operator uint(Tag tag)
        {
            return tag._value;
        }
    }
}
