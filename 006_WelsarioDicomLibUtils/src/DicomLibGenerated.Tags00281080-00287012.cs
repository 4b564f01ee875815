/*
 * Declares one slice of a static catalogue of DICOM data-dictionary entries, all in group 0x0028,
 * as read-only static properties on the nested ItemByKeyword class, with tags from 0x00281080 up
 * to 0x00287012. Each property builds its DicomTableItem the first time it is read, stores it in a
 * backing field of the same name with a leading underscore, and returns that stored instance on
 * every later read. Each constructor call passes the tag, a display name, a keyword, a value
 * representation, two integer bounds and a mask flag. The entries are listed in ascending tag
 * order.
 */
using System;
using System.Linq;
using static Welsario.Dicom.Lib.DicomTableItem;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// On the first read the backing field is null, so the right side of ?? runs: it
            /// constructs the item, assigns it to the field, and the assignment expression yields
            /// that new item. Later reads find the field non-null and return the same object, so
            /// reference comparisons between reads hold. The tag 0x00281080u splits into group
            /// 0x0028 (high 16 bits) and element 0x1080 (low 16 bits).
            /// </summary>
            public static DicomTableItem GrayScale => _GrayScale ?? (_GrayScale = new DicomTableItem(0x00281080u, "Gray Scale", "GrayScale", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The keyword string passed as the third argument matches the property name in every
            /// entry of this file, so renaming a property without changing that string would make
            /// the two disagree.
            /// </summary>
            public static DicomTableItem RecommendedViewingMode => _RecommendedViewingMode ?? (_RecommendedViewingMode = new DicomTableItem(0x00281090u, "Recommended Viewing Mode", "RecommendedViewingMode", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Descriptor entries pass 3 for both bounds, unlike most single-valued entries here,
            /// which pass 1 and 1. US_SS is a combined value representation that admits either
            /// unsigned or signed 16-bit values, so code reading this item must handle both.
            /// </summary>
            public static DicomTableItem GrayLookupTableDescriptor => _GrayLookupTableDescriptor ?? (_GrayLookupTableDescriptor = new DicomTableItem(0x00281100u, "Gray Lookup Table Descriptor", "GrayLookupTableDescriptor", DicomLib.VR.US_SS, 3, 3, TagMaskEnum.None));
            /// <summary>
            /// The red, green and blue descriptors take consecutive elements 0x1101, 0x1102 and
            /// 0x1103, so a tag can be checked against this group with a simple range test on the
            /// low 16 bits.
            /// </summary>
            public static DicomTableItem RedPaletteColorLookupTableDescriptor => _RedPaletteColorLookupTableDescriptor ?? (_RedPaletteColorLookupTableDescriptor = new DicomTableItem(0x00281101u, "Red Palette Color Lookup Table Descriptor", "RedPaletteColorLookupTableDescriptor", DicomLib.VR.US_SS, 3, 3, TagMaskEnum.None));
            public static DicomTableItem GreenPaletteColorLookupTableDescriptor => _GreenPaletteColorLookupTableDescriptor ?? (_GreenPaletteColorLookupTableDescriptor = new DicomTableItem(0x00281102u, "Green Palette Color Lookup Table Descriptor", "GreenPaletteColorLookupTableDescriptor", DicomLib.VR.US_SS, 3, 3, TagMaskEnum.None));
            public static DicomTableItem BluePaletteColorLookupTableDescriptor => _BluePaletteColorLookupTableDescriptor ?? (_BluePaletteColorLookupTableDescriptor = new DicomTableItem(0x00281103u, "Blue Palette Color Lookup Table Descriptor", "BluePaletteColorLookupTableDescriptor", DicomLib.VR.US_SS, 3, 3, TagMaskEnum.None));
            /// <summary>
            /// The alpha descriptor passes plain VR.US, whereas the three colour descriptors above
            /// it pass VR.US_SS; code that treats the four descriptors alike must still read the VR
            /// from each item.
            /// </summary>
            public static DicomTableItem AlphaPaletteColorLookupTableDescriptor => _AlphaPaletteColorLookupTableDescriptor ?? (_AlphaPaletteColorLookupTableDescriptor = new DicomTableItem(0x00281104u, "Alpha Palette Color Lookup Table Descriptor", "AlphaPaletteColorLookupTableDescriptor", DicomLib.VR.US, 3, 3, TagMaskEnum.None));
            /// <summary>
            /// The three large descriptors pass 4 for both bounds, one more than the 3 used by the
            /// ordinary palette descriptors above, and occupy elements 0x1111 to 0x1113.
            /// </summary>
            public static DicomTableItem LargeRedPaletteColorLookupTableDescriptor => _LargeRedPaletteColorLookupTableDescriptor ?? (_LargeRedPaletteColorLookupTableDescriptor = new DicomTableItem(0x00281111u, "Large Red Palette Color Lookup Table Descriptor", "LargeRedPaletteColorLookupTableDescriptor", DicomLib.VR.US_SS, 4, 4, TagMaskEnum.None));
            public static DicomTableItem LargeGreenPaletteColorLookupTableDescriptor => _LargeGreenPaletteColorLookupTableDescriptor ?? (_LargeGreenPaletteColorLookupTableDescriptor = new DicomTableItem(0x00281112u, "Large Green Palette Color Lookup Table Descriptor", "LargeGreenPaletteColorLookupTableDescriptor", DicomLib.VR.US_SS, 4, 4, TagMaskEnum.None));
            public static DicomTableItem LargeBluePaletteColorLookupTableDescriptor => _LargeBluePaletteColorLookupTableDescriptor ?? (_LargeBluePaletteColorLookupTableDescriptor = new DicomTableItem(0x00281113u, "Large Blue Palette Color Lookup Table Descriptor", "LargeBluePaletteColorLookupTableDescriptor", DicomLib.VR.US_SS, 4, 4, TagMaskEnum.None));
            /// <summary>
            /// A UI entry carries a unique identifier string; this one sits at element 0x1199,
            /// between the descriptor block ending at 0x1113 and the data block starting at 0x1200.
            /// </summary>
            public static DicomTableItem PaletteColorLookupTableUID => _PaletteColorLookupTableUID ?? (_PaletteColorLookupTableUID = new DicomTableItem(0x00281199u, "Palette Color Lookup Table UID", "PaletteColorLookupTableUID", DicomLib.VR.UI, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The gray data entry is the only one here passing the three-way US_SS_OW
            /// representation; the palette data entries below use OW alone.
            /// </summary>
            public static DicomTableItem GrayLookupTableData => _GrayLookupTableData ?? (_GrayLookupTableData = new DicomTableItem(0x00281200u, "Gray Lookup Table Data", "GrayLookupTableData", DicomLib.VR.US_SS_OW, 1, -1, TagMaskEnum.None));
            /// <summary>
            /// Each data element is its descriptor element plus 0x100: for example red descriptor
            /// 0x00281101 plus 0x100 gives red data 0x00281201. The same offset links 0x00281111 to
            /// 0x00281211 for the large red table.
            /// </summary>
            public static DicomTableItem RedPaletteColorLookupTableData => _RedPaletteColorLookupTableData ?? (_RedPaletteColorLookupTableData = new DicomTableItem(0x00281201u, "Red Palette Color Lookup Table Data", "RedPaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem GreenPaletteColorLookupTableData => _GreenPaletteColorLookupTableData ?? (_GreenPaletteColorLookupTableData = new DicomTableItem(0x00281202u, "Green Palette Color Lookup Table Data", "GreenPaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem BluePaletteColorLookupTableData => _BluePaletteColorLookupTableData ?? (_BluePaletteColorLookupTableData = new DicomTableItem(0x00281203u, "Blue Palette Color Lookup Table Data", "BluePaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            /// <summary>
            /// Alpha data at 0x1204 mirrors the alpha descriptor at 0x1104 through that 0x100
            /// offset, and like the colour data it uses OW with bounds 1 and -1.
            /// </summary>
            public static DicomTableItem AlphaPaletteColorLookupTableData => _AlphaPaletteColorLookupTableData ?? (_AlphaPaletteColorLookupTableData = new DicomTableItem(0x00281204u, "Alpha Palette Color Lookup Table Data", "AlphaPaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem LargeRedPaletteColorLookupTableData => _LargeRedPaletteColorLookupTableData ?? (_LargeRedPaletteColorLookupTableData = new DicomTableItem(0x00281211u, "Large Red Palette Color Lookup Table Data", "LargeRedPaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem LargeGreenPaletteColorLookupTableData => _LargeGreenPaletteColorLookupTableData ?? (_LargeGreenPaletteColorLookupTableData = new DicomTableItem(0x00281212u, "Large Green Palette Color Lookup Table Data", "LargeGreenPaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem LargeBluePaletteColorLookupTableData => _LargeBluePaletteColorLookupTableData ?? (_LargeBluePaletteColorLookupTableData = new DicomTableItem(0x00281213u, "Large Blue Palette Color Lookup Table Data", "LargeBluePaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            /// <summary>
            /// The large table UID uses element 0x1214, directly after the large blue data at
            /// 0x1213, unlike the ordinary palette UID, which sits apart at 0x1199.
            /// </summary>
            public static DicomTableItem LargePaletteColorLookupTableUID => _LargePaletteColorLookupTableUID ?? (_LargePaletteColorLookupTableUID = new DicomTableItem(0x00281214u, "Large Palette Color Lookup Table UID", "LargePaletteColorLookupTableUID", DicomLib.VR.UI, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The segmented data entries occupy 0x1221 to 0x1223, continuing the red, green, blue
            /// order of the blocks above with the same OW representation.
            /// </summary>
            public static DicomTableItem SegmentedRedPaletteColorLookupTableData => _SegmentedRedPaletteColorLookupTableData ?? (_SegmentedRedPaletteColorLookupTableData = new DicomTableItem(0x00281221u, "Segmented Red Palette Color Lookup Table Data", "SegmentedRedPaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem SegmentedGreenPaletteColorLookupTableData => _SegmentedGreenPaletteColorLookupTableData ?? (_SegmentedGreenPaletteColorLookupTableData = new DicomTableItem(0x00281222u, "Segmented Green Palette Color Lookup Table Data", "SegmentedGreenPaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem SegmentedBluePaletteColorLookupTableData => _SegmentedBluePaletteColorLookupTableData ?? (_SegmentedBluePaletteColorLookupTableData = new DicomTableItem(0x00281223u, "Segmented Blue Palette Color Lookup Table Data", "SegmentedBluePaletteColorLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem BreastImplantPresent => _BreastImplantPresent ?? (_BreastImplantPresent = new DicomTableItem(0x00281300u, "Breast Implant Present", "BreastImplantPresent", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem PartialView => _PartialView ?? (_PartialView = new DicomTableItem(0x00281350u, "Partial View", "PartialView", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem PartialViewDescription => _PartialViewDescription ?? (_PartialViewDescription = new DicomTableItem(0x00281351u, "Partial View Description", "PartialViewDescription", DicomLib.VR.ST, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// SQ entries describe sequences whose values are nested item sets rather than scalars;
            /// each SQ entry in this file passes 1 and 1 as its bounds.
            /// </summary>
            public static DicomTableItem PartialViewCodeSequence => _PartialViewCodeSequence ?? (_PartialViewCodeSequence = new DicomTableItem(0x00281352u, "Partial View Code Sequence", "PartialViewCodeSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Element 0x135A contains a hex digit A, and numerically it falls after 0x1352 and
            /// before 0x1401, so its place here keeps the ascending tag order.
            /// </summary>
            public static DicomTableItem SpatialLocationsPreserved => _SpatialLocationsPreserved ?? (_SpatialLocationsPreserved = new DicomTableItem(0x0028135Au, "Spatial Locations Preserved", "SpatialLocationsPreserved", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem DataFrameAssignmentSequence => _DataFrameAssignmentSequence ?? (_DataFrameAssignmentSequence = new DicomTableItem(0x00281401u, "Data Frame Assignment Sequence", "DataFrameAssignmentSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem DataPathAssignment => _DataPathAssignment ?? (_DataPathAssignment = new DicomTableItem(0x00281402u, "Data Path Assignment", "DataPathAssignment", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The display name writes lowercase "to" while the keyword capitalizes it as "To", and
            /// the name keeps spaces the keyword drops, so a lookup written against one string will
            /// not match the other.
            /// </summary>
            public static DicomTableItem BitsMappedToColorLookupTable => _BitsMappedToColorLookupTable ?? (_BitsMappedToColorLookupTable = new DicomTableItem(0x00281403u, "Bits Mapped to Color Lookup Table", "BitsMappedToColorLookupTable", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlendingLUT1Sequence => _BlendingLUT1Sequence ?? (_BlendingLUT1Sequence = new DicomTableItem(0x00281404u, "Blending LUT 1 Sequence", "BlendingLUT1Sequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlendingLUT1TransferFunction => _BlendingLUT1TransferFunction ?? (_BlendingLUT1TransferFunction = new DicomTableItem(0x00281405u, "Blending LUT 1 Transfer Function", "BlendingLUT1TransferFunction", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// FD marks a 64-bit floating-point value, so this weight maps naturally onto a C#
            /// double.
            /// </summary>
            public static DicomTableItem BlendingWeightConstant => _BlendingWeightConstant ?? (_BlendingWeightConstant = new DicomTableItem(0x00281406u, "Blending Weight Constant", "BlendingWeightConstant", DicomLib.VR.FD, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Like the alpha descriptor, the blending descriptor passes plain VR.US with both
            /// bounds at 3 rather than the combined US_SS.
            /// </summary>
            public static DicomTableItem BlendingLookupTableDescriptor => _BlendingLookupTableDescriptor ?? (_BlendingLookupTableDescriptor = new DicomTableItem(0x00281407u, "Blending Lookup Table Descriptor", "BlendingLookupTableDescriptor", DicomLib.VR.US, 3, 3, TagMaskEnum.None));
            public static DicomTableItem BlendingLookupTableData => _BlendingLookupTableData ?? (_BlendingLookupTableData = new DicomTableItem(0x00281408u, "Blending Lookup Table Data", "BlendingLookupTableData", DicomLib.VR.OW, 1, -1, TagMaskEnum.None));
            /// <summary>
            /// Elements 0x140B through 0x140F contain hex letters; with 0x1410 after them, 0x1401
            /// to 0x1410 form one unbroken run of sixteen consecutive elements.
            /// </summary>
            public static DicomTableItem EnhancedPaletteColorLookupTableSequence => _EnhancedPaletteColorLookupTableSequence ?? (_EnhancedPaletteColorLookupTableSequence = new DicomTableItem(0x0028140Bu, "Enhanced Palette Color Lookup Table Sequence", "EnhancedPaletteColorLookupTableSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlendingLUT2Sequence => _BlendingLUT2Sequence ?? (_BlendingLUT2Sequence = new DicomTableItem(0x0028140Cu, "Blending LUT 2 Sequence", "BlendingLUT2Sequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlendingLUT2TransferFunction => _BlendingLUT2TransferFunction ?? (_BlendingLUT2TransferFunction = new DicomTableItem(0x0028140Du, "Blending LUT 2 Transfer Function", "BlendingLUT2TransferFunction", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem DataPathID => _DataPathID ?? (_DataPathID = new DicomTableItem(0x0028140Eu, "Data Path ID", "DataPathID", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem RGBLUTTransferFunction => _RGBLUTTransferFunction ?? (_RGBLUTTransferFunction = new DicomTableItem(0x0028140Fu, "RGB LUT Transfer Function", "RGBLUTTransferFunction", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem AlphaLUTTransferFunction => _AlphaLUTTransferFunction ?? (_AlphaLUTTransferFunction = new DicomTableItem(0x00281410u, "Alpha LUT Transfer Function", "AlphaLUTTransferFunction", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// OB marks a raw byte string, so the profile is held as bytes rather than 16-bit words
            /// as the OW entries are.
            /// </summary>
            public static DicomTableItem ICCProfile => _ICCProfile ?? (_ICCProfile = new DicomTableItem(0x00282000u, "ICC Profile", "ICCProfile", DicomLib.VR.OB, 1, -1, TagMaskEnum.None));
            public static DicomTableItem LossyImageCompression => _LossyImageCompression ?? (_LossyImageCompression = new DicomTableItem(0x00282110u, "Lossy Image Compression", "LossyImageCompression", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// DS marks a decimal number stored as text, and the bounds 1 and -1 match those of the
            /// other entries here that hold several values, such as the compression method below.
            /// </summary>
            public static DicomTableItem LossyImageCompressionRatio => _LossyImageCompressionRatio ?? (_LossyImageCompressionRatio = new DicomTableItem(0x00282112u, "Lossy Image Compression Ratio", "LossyImageCompressionRatio", DicomLib.VR.DS, 1, -1, TagMaskEnum.None));
            public static DicomTableItem LossyImageCompressionMethod => _LossyImageCompressionMethod ?? (_LossyImageCompressionMethod = new DicomTableItem(0x00282114u, "Lossy Image Compression Method", "LossyImageCompressionMethod", DicomLib.VR.CS, 1, -1, TagMaskEnum.None));
            public static DicomTableItem ModalityLUTSequence => _ModalityLUTSequence ?? (_ModalityLUTSequence = new DicomTableItem(0x00283000u, "Modality LUT Sequence", "ModalityLUTSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The generic LUT descriptor repeats the palette descriptor shape, US_SS with both
            /// bounds at 3, while its data at 0x3006 uses the combined US_OW.
            /// </summary>
            public static DicomTableItem LUTDescriptor => _LUTDescriptor ?? (_LUTDescriptor = new DicomTableItem(0x00283002u, "LUT Descriptor", "LUTDescriptor", DicomLib.VR.US_SS, 3, 3, TagMaskEnum.None));
            public static DicomTableItem LUTExplanation => _LUTExplanation ?? (_LUTExplanation = new DicomTableItem(0x00283003u, "LUT Explanation", "LUTExplanation", DicomLib.VR.LO, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ModalityLUTType => _ModalityLUTType ?? (_ModalityLUTType = new DicomTableItem(0x00283004u, "Modality LUT Type", "ModalityLUTType", DicomLib.VR.LO, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// US_OW admits either unsigned 16-bit values or a word string; the data sits at
            /// element 0x3006, four above its descriptor at 0x3002.
            /// </summary>
            public static DicomTableItem LUTData => _LUTData ?? (_LUTData = new DicomTableItem(0x00283006u, "LUT Data", "LUTData", DicomLib.VR.US_OW, 1, -1, TagMaskEnum.None));
            public static DicomTableItem VOILUTSequence => _VOILUTSequence ?? (_VOILUTSequence = new DicomTableItem(0x00283010u, "VOI LUT Sequence", "VOILUTSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem SoftcopyVOILUTSequence => _SoftcopyVOILUTSequence ?? (_SoftcopyVOILUTSequence = new DicomTableItem(0x00283110u, "Softcopy VOI LUT Sequence", "SoftcopyVOILUTSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ImagePresentationComments => _ImagePresentationComments ?? (_ImagePresentationComments = new DicomTableItem(0x00284000u, "Image Presentation Comments", "ImagePresentationComments", DicomLib.VR.LT, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The display name contains a hyphen ("Bi-Plane") that the keyword drops, one more
            /// case where name and keyword differ by more than spacing.
            /// </summary>
            public static DicomTableItem BiPlaneAcquisitionSequence => _BiPlaneAcquisitionSequence ?? (_BiPlaneAcquisitionSequence = new DicomTableItem(0x00285000u, "Bi-Plane Acquisition Sequence", "BiPlaneAcquisitionSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem RepresentativeFrameNumber => _RepresentativeFrameNumber ?? (_RepresentativeFrameNumber = new DicomTableItem(0x00286010u, "Representative Frame Number", "RepresentativeFrameNumber", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The display name carries a trailing "(FOI)" that the keyword omits, so this name
            /// cannot be turned into the keyword just by removing spaces.
            /// </summary>
            public static DicomTableItem FrameNumbersOfInterest => _FrameNumbersOfInterest ?? (_FrameNumbersOfInterest = new DicomTableItem(0x00286020u, "Frame Numbers of Interest (FOI)", "FrameNumbersOfInterest", DicomLib.VR.US, 1, -1, TagMaskEnum.None));
            public static DicomTableItem FrameOfInterestDescription => _FrameOfInterestDescription ?? (_FrameOfInterestDescription = new DicomTableItem(0x00286022u, "Frame of Interest Description", "FrameOfInterestDescription", DicomLib.VR.LO, 1, -1, TagMaskEnum.None));
            public static DicomTableItem FrameOfInterestType => _FrameOfInterestType ?? (_FrameOfInterestType = new DicomTableItem(0x00286023u, "Frame of Interest Type", "FrameOfInterestType", DicomLib.VR.CS, 1, -1, TagMaskEnum.None));
            /// <summary>
            /// The display name "Mask Pointer(s)" includes parentheses while the keyword reads
            /// "MaskPointers", so code deriving one from the other must strip punctuation as well
            /// as spaces.
            /// </summary>
            public static DicomTableItem MaskPointers => _MaskPointers ?? (_MaskPointers = new DicomTableItem(0x00286030u, "Mask Pointer(s)", "MaskPointers", DicomLib.VR.US, 1, -1, TagMaskEnum.None));
            public static DicomTableItem RWavePointer => _RWavePointer ?? (_RWavePointer = new DicomTableItem(0x00286040u, "R Wave Pointer", "RWavePointer", DicomLib.VR.US, 1, -1, TagMaskEnum.None));
            public static DicomTableItem MaskSubtractionSequence => _MaskSubtractionSequence ?? (_MaskSubtractionSequence = new DicomTableItem(0x00286100u, "Mask Subtraction Sequence", "MaskSubtractionSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem MaskOperation => _MaskOperation ?? (_MaskOperation = new DicomTableItem(0x00286101u, "Mask Operation", "MaskOperation", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// This is the only entry in the file passing 2 and -2 as its bounds; every other entry
            /// has a lower bound of 1 or 3, so these values must be kept exactly as given.
            /// </summary>
            public static DicomTableItem ApplicableFrameRange => _ApplicableFrameRange ?? (_ApplicableFrameRange = new DicomTableItem(0x00286102u, "Applicable Frame Range", "ApplicableFrameRange", DicomLib.VR.US, 2, -2, TagMaskEnum.None));
            public static DicomTableItem MaskFrameNumbers => _MaskFrameNumbers ?? (_MaskFrameNumbers = new DicomTableItem(0x00286110u, "Mask Frame Numbers", "MaskFrameNumbers", DicomLib.VR.US, 1, -1, TagMaskEnum.None));
            public static DicomTableItem ContrastFrameAveraging => _ContrastFrameAveraging ?? (_ContrastFrameAveraging = new DicomTableItem(0x00286112u, "Contrast Frame Averaging", "ContrastFrameAveraging", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// FL marks a 32-bit float, and both bounds are 2; the name's "Sub-pixel" becomes
            /// "SubPixel" in the keyword, with the hyphen dropped and the P capitalized.
            /// </summary>
            public static DicomTableItem MaskSubPixelShift => _MaskSubPixelShift ?? (_MaskSubPixelShift = new DicomTableItem(0x00286114u, "Mask Sub-pixel Shift", "MaskSubPixelShift", DicomLib.VR.FL, 2, 2, TagMaskEnum.None));
            /// <summary>
            /// SS marks a signed 16-bit value, and this entry uses it alone rather than the
            /// combined US_SS of the descriptors.
            /// </summary>
            public static DicomTableItem TIDOffset => _TIDOffset ?? (_TIDOffset = new DicomTableItem(0x00286120u, "TID Offset", "TIDOffset", DicomLib.VR.SS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem MaskOperationExplanation => _MaskOperationExplanation ?? (_MaskOperationExplanation = new DicomTableItem(0x00286190u, "Mask Operation Explanation", "MaskOperationExplanation", DicomLib.VR.ST, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Elements from 0x7000 onward form a separate block whose numbering jumps from 0x6190,
            /// the last element of the previous block.
            /// </summary>
            public static DicomTableItem EquipmentAdministratorSequence => _EquipmentAdministratorSequence ?? (_EquipmentAdministratorSequence = new DicomTableItem(0x00287000u, "Equipment Administrator Sequence", "EquipmentAdministratorSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem NumberOfDisplaySubsystems => _NumberOfDisplaySubsystems ?? (_NumberOfDisplaySubsystems = new DicomTableItem(0x00287001u, "Number of Display Subsystems", "NumberOfDisplaySubsystems", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            public static DicomTableItem CurrentConfigurationID => _CurrentConfigurationID ?? (_CurrentConfigurationID = new DicomTableItem(0x00287002u, "Current Configuration ID", "CurrentConfigurationID", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            public static DicomTableItem DisplaySubsystemID => _DisplaySubsystemID ?? (_DisplaySubsystemID = new DicomTableItem(0x00287003u, "Display Subsystem ID", "DisplaySubsystemID", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            public static DicomTableItem DisplaySubsystemName => _DisplaySubsystemName ?? (_DisplaySubsystemName = new DicomTableItem(0x00287004u, "Display Subsystem Name", "DisplaySubsystemName", DicomLib.VR.SH, 1, 1, TagMaskEnum.None));
            public static DicomTableItem DisplaySubsystemDescription => _DisplaySubsystemDescription ?? (_DisplaySubsystemDescription = new DicomTableItem(0x00287005u, "Display Subsystem Description", "DisplaySubsystemDescription", DicomLib.VR.LO, 1, 1, TagMaskEnum.None));
            public static DicomTableItem SystemStatus => _SystemStatus ?? (_SystemStatus = new DicomTableItem(0x00287006u, "System Status", "SystemStatus", DicomLib.VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem SystemStatusComment => _SystemStatusComment ?? (_SystemStatusComment = new DicomTableItem(0x00287007u, "System Status Comment", "SystemStatusComment", DicomLib.VR.LO, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TargetLuminanceCharacteristicsSequence => _TargetLuminanceCharacteristicsSequence ?? (_TargetLuminanceCharacteristicsSequence = new DicomTableItem(0x00287008u, "Target Luminance Characteristics Sequence", "TargetLuminanceCharacteristicsSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem LuminanceCharacteristicsID => _LuminanceCharacteristicsID ?? (_LuminanceCharacteristicsID = new DicomTableItem(0x00287009u, "Luminance Characteristics ID", "LuminanceCharacteristicsID", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Elements 0x700A to 0x700F again contain hex letters, and they sort numerically
            /// between 0x7009 and 0x7010, which keeps the list in order.
            /// </summary>
            public static DicomTableItem DisplaySubsystemConfigurationSequence => _DisplaySubsystemConfigurationSequence ?? (_DisplaySubsystemConfigurationSequence = new DicomTableItem(0x0028700Au, "Display Subsystem Configuration Sequence", "DisplaySubsystemConfigurationSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ConfigurationID => _ConfigurationID ?? (_ConfigurationID = new DicomTableItem(0x0028700Bu, "Configuration ID", "ConfigurationID", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ConfigurationName => _ConfigurationName ?? (_ConfigurationName = new DicomTableItem(0x0028700Cu, "Configuration Name", "ConfigurationName", DicomLib.VR.SH, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ConfigurationDescription => _ConfigurationDescription ?? (_ConfigurationDescription = new DicomTableItem(0x0028700Du, "Configuration Description", "ConfigurationDescription", DicomLib.VR.LO, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ReferencedTargetLuminanceCharacteristicsID => _ReferencedTargetLuminanceCharacteristicsID ?? (_ReferencedTargetLuminanceCharacteristicsID = new DicomTableItem(0x0028700Eu, "Referenced Target Luminance Characteristics ID", "ReferencedTargetLuminanceCharacteristicsID", DicomLib.VR.US, 1, 1, TagMaskEnum.None));
            public static DicomTableItem QAResultsSequence => _QAResultsSequence ?? (_QAResultsSequence = new DicomTableItem(0x0028700Fu, "QA Results Sequence", "QAResultsSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem DisplaySubsystemQAResultsSequence => _DisplaySubsystemQAResultsSequence ?? (_DisplaySubsystemQAResultsSequence = new DicomTableItem(0x00287010u, "Display Subsystem QA Results Sequence", "DisplaySubsystemQAResultsSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ConfigurationQAResultsSequence => _ConfigurationQAResultsSequence ?? (_ConfigurationQAResultsSequence = new DicomTableItem(0x00287011u, "Configuration QA Results Sequence", "ConfigurationQAResultsSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// This last entry's tag, 0x00287012, is the upper end of the range this file covers,
            /// as its first entry at 0x00281080 is the lower end.
            /// </summary>
            public static DicomTableItem MeasurementEquipmentSequence => _MeasurementEquipmentSequence ?? (_MeasurementEquipmentSequence = new DicomTableItem(0x00287012u, "Measurement Equipment Sequence", "MeasurementEquipmentSequence", DicomLib.VR.SQ, 1, 1, TagMaskEnum.None));
        }
    }
}
