/*
 * Supplies one cached DicomTableItem per DICOM data element, from the overlay group 0x6000 through
 * the pixel data groups to the trailing padding tag, each reached as a static property of
 * ItemByKeyword named after its keyword. Every property follows the same lazy pattern: it reads
 * its own backing field, and only when that field is null does it build a new item and store it,
 * so the first access allocates and later accesses return that same instance. Each item bundles
 * the 32-bit tag, the display name, the keyword, the value representation, a pair of multiplicity
 * bounds and a tag mask flag. The properties share no state beyond their own fields and need no
 * particular call order.
 */
using System;

namespace Welsario.Dicom.Lib.Utils
{
    partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The tag packs group and element into one uint: 0x60000011u is group 0x6000 in the
            /// high 16 bits and element 0x0011 in the low 16. RepeatingGroup marks this as one of
            /// the overlay elements that DICOM repeats across the even groups 0x6000 to 0x601E, and
            /// the entry carries the first group of that range. The trailing 1, 1 are the lower and
            /// upper value multiplicity, so exactly one US value is expected.
            /// </summary>
            public static DicomTableItem OverlayColumns =>
                                _OverlayColumns ??
                               (_OverlayColumns = new DicomTableItem(0x60000011u,
                               "Overlay Columns", "OverlayColumns", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// The assignment inside the parentheses evaluates to the item it stores, so on the
            /// first call the single expression both caches the new item and returns it. Once the
            /// field is set, the ?? short-circuits and no constructor runs again.
            /// </summary>
            public static DicomTableItem OverlayPlanes =>
                                _OverlayPlanes ??
                               (_OverlayPlanes = new DicomTableItem(0x60000012u,
                               "Overlay Planes", "OverlayPlanes", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// IS keeps this frame count as a decimal integer string, so unlike the binary US
            /// entries around it, the value is text that must be parsed to get a number.
            /// </summary>
            public static DicomTableItem NumberOfFramesInOverlay =>
                                _NumberOfFramesInOverlay ??
                               (_NumberOfFramesInOverlay = new DicomTableItem(0x60000015u,
                               "Number of Frames in Overlay", "NumberOfFramesInOverlay", DicomLib.VR.IS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// LO is a long string value; the multiplicity 1, 1 means the description is a single
            /// string, not a backslash-separated list.
            /// </summary>
            public static DicomTableItem OverlayDescription =>
                                _OverlayDescription ??
                               (_OverlayDescription = new DicomTableItem(0x60000022u,
                               "Overlay Description", "OverlayDescription", DicomLib.VR.LO, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// CS is a code string, a short uppercase token drawn from a defined set of terms, with
            /// one value allowed here.
            /// </summary>
            public static DicomTableItem OverlayType =>
                                _OverlayType ??
                               (_OverlayType = new DicomTableItem(0x60000040u,
                               "Overlay Type", "OverlayType", DicomLib.VR.CS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// The name and keyword differ only in spacing: the second argument is the display name
            /// with spaces, and the third is the same words joined, matching the property name.
            /// </summary>
            public static DicomTableItem OverlaySubtype =>
                                _OverlaySubtype ??
                               (_OverlaySubtype = new DicomTableItem(0x60000045u,
                               "Overlay Subtype", "OverlaySubtype", DicomLib.VR.LO, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// OverlayOrigin has the only fixed pair above one in this group: 2, 2 requires exactly
            /// two values. The VR is SS, signed 16-bit, so each of the two values, row and column,
            /// can be negative and still be valid.
            /// </summary>
            public static DicomTableItem OverlayOrigin =>
                                _OverlayOrigin ??
                               (_OverlayOrigin = new DicomTableItem(0x60000050u,
                               "Overlay Origin", "OverlayOrigin", DicomLib.VR.SS, 2, 2,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Image Frame Origin and Overlay Plane Origin below are single US values, unlike the
            /// two-value OverlayOrigin just above.
            /// </summary>
            public static DicomTableItem ImageFrameOrigin =>
                                _ImageFrameOrigin ??
                               (_ImageFrameOrigin = new DicomTableItem(0x60000051u,
                               "Image Frame Origin", "ImageFrameOrigin", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlayPlaneOrigin =>
                                _OverlayPlaneOrigin ??
                               (_OverlayPlaneOrigin = new DicomTableItem(0x60000052u,
                               "Overlay Plane Origin", "OverlayPlaneOrigin", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// The compression entries from 0x0060 to 0x0069 follow the same construction; only the
            /// element number, names and VR change between them.
            /// </summary>
            public static DicomTableItem OverlayCompressionCode =>
                                _OverlayCompressionCode ??
                               (_OverlayCompressionCode = new DicomTableItem(0x60000060u,
                               "Overlay Compression Code", "OverlayCompressionCode", DicomLib.VR.CS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// SH is a short string, so the originator is a short text value rather than a code
            /// from a fixed set as with CS.
            /// </summary>
            public static DicomTableItem OverlayCompressionOriginator =>
                                _OverlayCompressionOriginator ??
                               (_OverlayCompressionOriginator = new DicomTableItem(0x60000061u,
                               "Overlay Compression Originator", "OverlayCompressionOriginator", DicomLib.VR.SH, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlayCompressionLabel =>
                                _OverlayCompressionLabel ??
                               (_OverlayCompressionLabel = new DicomTableItem(0x60000062u,
                               "Overlay Compression Label", "OverlayCompressionLabel", DicomLib.VR.SH, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlayCompressionDescription =>
                                _OverlayCompressionDescription ??
                               (_OverlayCompressionDescription = new DicomTableItem(0x60000063u,
                               "Overlay Compression Description", "OverlayCompressionDescription", DicomLib.VR.CS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// AT values are attribute tags, each a group and element pair. The upper bound -1
            /// stands where the standard allows one or more values, so this element may hold any
            /// count of tags from one up.
            /// </summary>
            public static DicomTableItem OverlayCompressionStepPointers =>
                                _OverlayCompressionStepPointers ??
                               (_OverlayCompressionStepPointers = new DicomTableItem(0x60000066u,
                               "Overlay Compression Step Pointers", "OverlayCompressionStepPointers", DicomLib.VR.AT, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Repeat interval and bits grouped are plain single unsigned 16-bit values, built
            /// exactly like OverlayColumns.
            /// </summary>
            public static DicomTableItem OverlayRepeatInterval =>
                                _OverlayRepeatInterval ??
                               (_OverlayRepeatInterval = new DicomTableItem(0x60000068u,
                               "Overlay Repeat Interval", "OverlayRepeatInterval", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlayBitsGrouped =>
                                _OverlayBitsGrouped ??
                               (_OverlayBitsGrouped = new DicomTableItem(0x60000069u,
                               "Overlay Bits Grouped", "OverlayBitsGrouped", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Bits allocated and bit position use element numbers 0x0100 and 0x0102, and both are
            /// single US values.
            /// </summary>
            public static DicomTableItem OverlayBitsAllocated =>
                                _OverlayBitsAllocated ??
                               (_OverlayBitsAllocated = new DicomTableItem(0x60000100u,
                               "Overlay Bits Allocated", "OverlayBitsAllocated", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlayBitPosition =>
                                _OverlayBitPosition ??
                               (_OverlayBitPosition = new DicomTableItem(0x60000102u,
                               "Overlay Bit Position", "OverlayBitPosition", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// CS with multiplicity 1, 1: a single code token describing the overlay format.
            /// </summary>
            public static DicomTableItem OverlayFormat =>
                                _OverlayFormat ??
                               (_OverlayFormat = new DicomTableItem(0x60000110u,
                               "Overlay Format", "OverlayFormat", DicomLib.VR.CS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Element 0x0200 holds one unsigned 16-bit value, again flagged RepeatingGroup like
            /// every 0x6000 entry in this file.
            /// </summary>
            public static DicomTableItem OverlayLocation =>
                                _OverlayLocation ??
                               (_OverlayLocation = new DicomTableItem(0x60000200u,
                               "Overlay Location", "OverlayLocation", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Unlike the single-valued CS entries above, this code label allows one or more
            /// values, shown by the upper bound -1.
            /// </summary>
            public static DicomTableItem OverlayCodeLabel =>
                                _OverlayCodeLabel ??
                               (_OverlayCodeLabel = new DicomTableItem(0x60000800u,
                               "Overlay Code Label", "OverlayCodeLabel", DicomLib.VR.CS, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// The number of tables is a single US value, built the same way as the other overlay
            /// counts.
            /// </summary>
            public static DicomTableItem OverlayNumberOfTables =>
                                _OverlayNumberOfTables ??
                               (_OverlayNumberOfTables = new DicomTableItem(0x60000802u,
                               "Overlay Number of Tables", "OverlayNumberOfTables", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Like the step pointers at 0x0066, this takes AT values with an open upper bound, so
            /// it can list several tags.
            /// </summary>
            public static DicomTableItem OverlayCodeTableLocation =>
                                _OverlayCodeTableLocation ??
                               (_OverlayCodeTableLocation = new DicomTableItem(0x60000803u,
                               "Overlay Code Table Location", "OverlayCodeTableLocation", DicomLib.VR.AT, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// One US value giving the bits for a code word, with the same RepeatingGroup flag as
            /// its neighbours.
            /// </summary>
            public static DicomTableItem OverlayBitsForCodeWord =>
                                _OverlayBitsForCodeWord ??
                               (_OverlayBitsForCodeWord = new DicomTableItem(0x60000804u,
                               "Overlay Bits For Code Word", "OverlayBitsForCodeWord", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// CS with one value, built like OverlayType, but at element 0x1001.
            /// </summary>
            public static DicomTableItem OverlayActivationLayer =>
                                _OverlayActivationLayer ??
                               (_OverlayActivationLayer = new DicomTableItem(0x60001001u,
                               "Overlay Activation Layer", "OverlayActivationLayer", DicomLib.VR.CS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// The display name keeps the spaced hyphen, "Overlay Descriptor - Gray", while the
            /// keyword drops it and joins the words, so lookups by keyword must use the joined
            /// form.
            /// </summary>
            public static DicomTableItem OverlayDescriptorGray =>
                                _OverlayDescriptorGray ??
                               (_OverlayDescriptorGray = new DicomTableItem(0x60001100u,
                               "Overlay Descriptor - Gray", "OverlayDescriptorGray", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlayDescriptorRed =>
                                _OverlayDescriptorRed ??
                               (_OverlayDescriptorRed = new DicomTableItem(0x60001101u,
                               "Overlay Descriptor - Red", "OverlayDescriptorRed", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// The gray, red, green and blue descriptors sit at consecutive elements 0x1100 to
            /// 0x1103, one US value each.
            /// </summary>
            public static DicomTableItem OverlayDescriptorGreen =>
                                _OverlayDescriptorGreen ??
                               (_OverlayDescriptorGreen = new DicomTableItem(0x60001102u,
                               "Overlay Descriptor - Green", "OverlayDescriptorGreen", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlayDescriptorBlue =>
                                _OverlayDescriptorBlue ??
                               (_OverlayDescriptorBlue = new DicomTableItem(0x60001103u,
                               "Overlay Descriptor - Blue", "OverlayDescriptorBlue", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// The Overlays elements 0x1200 to 0x1203 mirror the descriptors one element row up,
            /// but allow one or more US values through the upper bound -1.
            /// </summary>
            public static DicomTableItem OverlaysGray =>
                                _OverlaysGray ??
                               (_OverlaysGray = new DicomTableItem(0x60001200u,
                               "Overlays - Gray", "OverlaysGray", DicomLib.VR.US, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlaysRed =>
                                _OverlaysRed ??
                               (_OverlaysRed = new DicomTableItem(0x60001201u,
                               "Overlays - Red", "OverlaysRed", DicomLib.VR.US, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlaysGreen =>
                                _OverlaysGreen ??
                               (_OverlaysGreen = new DicomTableItem(0x60001202u,
                               "Overlays - Green", "OverlaysGreen", DicomLib.VR.US, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem OverlaysBlue =>
                                _OverlaysBlue ??
                               (_OverlaysBlue = new DicomTableItem(0x60001203u,
                               "Overlays - Blue", "OverlaysBlue", DicomLib.VR.US, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// ROI Area uses IS, an integer text value, while ROI Mean and ROI Standard Deviation
            /// below use DS, a decimal text value, so only the area is restricted to whole numbers.
            /// </summary>
            public static DicomTableItem ROIArea =>
                                _ROIArea ??
                               (_ROIArea = new DicomTableItem(0x60001301u,
                               "ROI Area", "ROIArea", DicomLib.VR.IS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// DS stores the mean as a decimal string, such as a value with a fractional part,
            /// which must be parsed as text.
            /// </summary>
            public static DicomTableItem ROIMean =>
                                _ROIMean ??
                               (_ROIMean = new DicomTableItem(0x60001302u,
                               "ROI Mean", "ROIMean", DicomLib.VR.DS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem ROIStandardDeviation =>
                                _ROIStandardDeviation ??
                               (_ROIStandardDeviation = new DicomTableItem(0x60001303u,
                               "ROI Standard Deviation", "ROIStandardDeviation", DicomLib.VR.DS, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// LO for the label, single value, at element 0x1500.
            /// </summary>
            public static DicomTableItem OverlayLabel =>
                                _OverlayLabel ??
                               (_OverlayLabel = new DicomTableItem(0x60001500u,
                               "Overlay Label", "OverlayLabel", DicomLib.VR.LO, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// OB_OW names the two VRs DICOM allows for overlay data; which one applies depends on
            /// the transfer syntax, so the item records both rather than fixing one.
            /// </summary>
            public static DicomTableItem OverlayData =>
                                _OverlayData ??
                               (_OverlayData = new DicomTableItem(0x60003000u,
                               "Overlay Data", "OverlayData", DicomLib.VR.OB_OW, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// LT is long text, meant for free-form comments; it takes one value, since backslashes
            /// in LT are not value separators.
            /// </summary>
            public static DicomTableItem OverlayComments =>
                                _OverlayComments ??
                               (_OverlayComments = new DicomTableItem(0x60004000u,
                               "Overlay Comments", "OverlayComments", DicomLib.VR.LT, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// From here the flag becomes None for group 0x7FE0, which DICOM defines as a single,
            /// non-repeating group, unlike the overlay group above. OF holds 32-bit floating point
            /// values with an open upper bound.
            /// </summary>
            public static DicomTableItem FloatPixelData =>
                                _FloatPixelData ??
                               (_FloatPixelData = new DicomTableItem(0x7FE00008u,
                               "Float Pixel Data", "FloatPixelData", DicomLib.VR.OF, 1, -1,
                               DicomTableItem.TagMaskEnum.None));


            /// <summary>
            /// OD is the 64-bit counterpart of OF at the next element, 0x0009.
            /// </summary>
            public static DicomTableItem DoubleFloatPixelData =>
                                _DoubleFloatPixelData ??
                               (_DoubleFloatPixelData = new DicomTableItem(0x7FE00009u,
                               "Double Float Pixel Data", "DoubleFloatPixelData", DicomLib.VR.OD, 1, -1,
                               DicomTableItem.TagMaskEnum.None));


            /// <summary>
            /// The main pixel data element at 0x7FE00010 shares the OB_OW dual VR with OverlayData,
            /// since its encoding also depends on the transfer syntax.
            /// </summary>
            public static DicomTableItem PixelData =>
                                _PixelData ??
                               (_PixelData = new DicomTableItem(0x7FE00010u,
                               "Pixel Data", "PixelData", DicomLib.VR.OB_OW, 1, -1,
                               DicomTableItem.TagMaskEnum.None));


            /// <summary>
            /// The three coefficient elements at 0x0020, 0x0030 and 0x0040 use OW, 16-bit words,
            /// with an open upper bound, and are flagged None like the rest of group 0x7FE0.
            /// </summary>
            public static DicomTableItem CoefficientsSDVN =>
                                _CoefficientsSDVN ??
                               (_CoefficientsSDVN = new DicomTableItem(0x7FE00020u,
                               "Coefficients SDVN", "CoefficientsSDVN", DicomLib.VR.OW, 1, -1,
                               DicomTableItem.TagMaskEnum.None));


            public static DicomTableItem CoefficientsSDHN =>
                                _CoefficientsSDHN ??
                               (_CoefficientsSDHN = new DicomTableItem(0x7FE00030u,
                               "Coefficients SDHN", "CoefficientsSDHN", DicomLib.VR.OW, 1, -1,
                               DicomTableItem.TagMaskEnum.None));


            public static DicomTableItem CoefficientsSDDN =>
                                _CoefficientsSDDN ??
                               (_CoefficientsSDDN = new DicomTableItem(0x7FE00040u,
                               "Coefficients SDDN", "CoefficientsSDDN", DicomLib.VR.OW, 1, -1,
                               DicomTableItem.TagMaskEnum.None));


            /// <summary>
            /// Group 0x7F00 is flagged RepeatingGroup again, as DICOM lets it repeat over even
            /// groups, and its element numbers mirror the 0x7FE0 entries: 0x0010 for pixel data,
            /// then 0x0020 to 0x0040 for coefficients. These entries come after the 0x7FE0 ones, so
            /// the properties here are not in strict ascending tag order.
            /// </summary>
            public static DicomTableItem VariablePixelData =>
                                _VariablePixelData ??
                               (_VariablePixelData = new DicomTableItem(0x7F000010u,
                               "Variable Pixel Data", "VariablePixelData", DicomLib.VR.OB_OW, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Element 0x0011 holds one US value, the number of the group that follows.
            /// </summary>
            public static DicomTableItem VariableNextDataGroup =>
                                _VariableNextDataGroup ??
                               (_VariableNextDataGroup = new DicomTableItem(0x7F000011u,
                               "Variable Next Data Group", "VariableNextDataGroup", DicomLib.VR.US, 1, 1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Same OW, open-ended construction as CoefficientsSDVN, but at group 0x7F00 with the
            /// RepeatingGroup flag.
            /// </summary>
            public static DicomTableItem VariableCoefficientsSDVN =>
                                _VariableCoefficientsSDVN ??
                               (_VariableCoefficientsSDVN = new DicomTableItem(0x7F000020u,
                               "Variable Coefficients SDVN", "VariableCoefficientsSDVN", DicomLib.VR.OW, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            public static DicomTableItem VariableCoefficientsSDHN =>
                                _VariableCoefficientsSDHN ??
                               (_VariableCoefficientsSDHN = new DicomTableItem(0x7F000030u,
                               "Variable Coefficients SDHN", "VariableCoefficientsSDHN", DicomLib.VR.OW, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// The last of the variable coefficient elements, matching CoefficientsSDDN at
            /// 0x7FE00040 except for group and flag.
            /// </summary>
            public static DicomTableItem VariableCoefficientsSDDN =>
                                _VariableCoefficientsSDDN ??
                               (_VariableCoefficientsSDDN = new DicomTableItem(0x7F000040u,
                               "Variable Coefficients SDDN", "VariableCoefficientsSDDN", DicomLib.VR.OW, 1, -1,
                               DicomTableItem.TagMaskEnum.RepeatingGroup));


            /// <summary>
            /// Group and element are both 0xFFFA here. SQ marks a sequence, whose one value holds
            /// any number of nested items, which is why its multiplicity is 1, 1 even though it can
            /// carry many signatures.
            /// </summary>
            public static DicomTableItem DigitalSignaturesSequence =>
                                _DigitalSignaturesSequence ??
                               (_DigitalSignaturesSequence = new DicomTableItem(0xFFFAFFFAu,
                               "Digital Signatures Sequence", "DigitalSignaturesSequence", DicomLib.VR.SQ, 1, 1,
                               DicomTableItem.TagMaskEnum.None));


            /// <summary>
            /// 0xFFFCFFFC is the highest tag in this file. OB with an open upper bound fits padding
            /// bytes of any length, and the flag is None, so this tag does not repeat.
            /// </summary>
            public static DicomTableItem DataSetTrailingPadding =>
                                _DataSetTrailingPadding ??
                               (_DataSetTrailingPadding = new DicomTableItem(0xFFFCFFFCu,
                               "Data Set Trailing Padding", "DataSetTrailingPadding", DicomLib.VR.OB, 1, -1,
                               DicomTableItem.TagMaskEnum.None));
        }
    }
}
