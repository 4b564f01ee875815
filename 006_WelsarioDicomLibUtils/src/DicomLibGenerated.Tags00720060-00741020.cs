/*
 * Lazily builds and caches one DicomTableItem descriptor per DICOM attribute tag for a contiguous
 * run of tags, exposed as static properties of the nested ItemByKeyword class, each named by the
 * attribute's keyword. Each getter checks its own underscore-prefixed field and constructs a
 * descriptor only when that field is null. The constructor receives a packed 32-bit tag, a display
 * name, the keyword, a value representation, two integers and a TagMaskEnum value; the getter then
 * stores the result so later reads reuse it. The getters share no state with one another, so
 * reading one property creates only its own descriptor and no call order is needed. The properties
 * run in ascending tag order from 0x00720060 to 0x00741020, and no two share a tag.
 */
namespace Welsario.Dicom.Lib.Utils
{
    using System;

    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Resources;
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The first read finds _SelectorATValue null, so the right side of ?? runs: it builds
            /// the descriptor and assigns it to the field, and the value of that assignment
            /// expression is what the getter returns. While the field is non-null, later reads
            /// return it without building another. The tag literal 0x00720060u packs group 0x0072
            /// into the high 16 bits and element 0x0060 into the low 16. The integer pair 1, -1
            /// seen here is shared by most entries in the Selector run.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorATValue { get { return _SelectorATValue ?? (_SelectorATValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720060u, "Selector AT Value", "SelectorATValue", global::Welsario.Dicom.Lib.DicomLib.VR.AT, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Same lazy pattern as SelectorATValue, one element further on. Elements in the
            /// Selector run step by 2 (0x0060, 0x0062, 0x0064 and so on), with one entry per value
            /// representation, and the run ends at 0x0080 with the sequence form.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorCSValue { get { return _SelectorCSValue ?? (_SelectorCSValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720062u, "Selector CS Value", "SelectorCSValue", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This entry differs from its neighbours only in the tag, the two name strings and
            /// VR.IS. The keyword string equals the property name here and in every entry of this
            /// class. Renaming a property without changing its string would leave the two out of
            /// step.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorISValue { get { return _SelectorISValue ?? (_SelectorISValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720064u, "Selector IS Value", "SelectorISValue", global::Welsario.Dicom.Lib.DicomLib.VR.IS, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The display name "Selector LO Value" and the keyword "SelectorLOValue" differ only
            /// by spaces, which is the common case here. Entries whose display names contain
            /// hyphens or digits keep those characters out of the keyword, as FilterByCategory and
            /// ThreeDRenderingType show further down.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorLOValue { get { return _SelectorLOValue ?? (_SelectorLOValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720066u, "Selector LO Value", "SelectorLOValue", global::Welsario.Dicom.Lib.DicomLib.VR.LO, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Unlike the AT, CS, IS and LO entries above, this one passes 1, 1 rather than 1, -1.
            /// The ST and UT selectors below do the same, so in this run the three text selectors
            /// are the ones whose pair is fixed at 1, 1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorLTValue { get { return _SelectorLTValue ?? (_SelectorLTValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720068u, "Selector LT Value", "SelectorLTValue", global::Welsario.Dicom.Lib.DicomLib.VR.LT, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The element 0x006A in this tag is 106 decimal, two past 0x0068 (104) for
            /// SelectorLTValue, which keeps the step of 2. The trailing u types each tag literal as
            /// uint, so the whole 32-bit range fits without a sign issue.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorPNValue { get { return _SelectorPNValue ?? (_SelectorPNValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072006Au, "Selector PN Value", "SelectorPNValue", global::Welsario.Dicom.Lib.DicomLib.VR.PN, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Passes VR.SH with 1, -1. Apart from the VR and tag, this descriptor is built the
            /// same way as the LO and PN selectors.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorSHValue { get { return _SelectorSHValue ?? (_SelectorSHValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072006Cu, "Selector SH Value", "SelectorSHValue", global::Welsario.Dicom.Lib.DicomLib.VR.SH, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Passes 1, 1 like SelectorLTValue. Its element 0x006E is 110 decimal, in sequence
            /// between 0x006C and 0x0070.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorSTValue { get { return _SelectorSTValue ?? (_SelectorSTValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072006Eu, "Selector ST Value", "SelectorSTValue", global::Welsario.Dicom.Lib.DicomLib.VR.ST, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This is the last of the three text selectors that pass 1, 1. The next entry, at
            /// element 0x0072, returns to 1, -1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorUTValue { get { return _SelectorUTValue ?? (_SelectorUTValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720070u, "Selector UT Value", "SelectorUTValue", global::Welsario.Dicom.Lib.DicomLib.VR.UT, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// From here to SelectorSSValue, all six numeric selectors (DS, FD, FL, UL, US, SL, SS
            /// with this one) pass 1, -1 and differ only in tag and VR.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorDSValue { get { return _SelectorDSValue ?? (_SelectorDSValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720072u, "Selector DS Value", "SelectorDSValue", global::Welsario.Dicom.Lib.DicomLib.VR.DS, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// FD selector at element 0x0074. The construction arguments follow the same order as
            /// every other entry in the file: tag, display name, keyword, VR, two integers, then
            /// the mask.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorFDValue { get { return _SelectorFDValue ?? (_SelectorFDValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720074u, "Selector FD Value", "SelectorFDValue", global::Welsario.Dicom.Lib.DicomLib.VR.FD, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// FL selector at element 0x0076. Like the rest, it has its own backing field, so it is
            /// created independently of the FD entry above.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorFLValue { get { return _SelectorFLValue ?? (_SelectorFLValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720076u, "Selector FL Value", "SelectorFLValue", global::Welsario.Dicom.Lib.DicomLib.VR.FL, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// UL selector at element 0x0078, built only on the first read of this property.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorULValue { get { return _SelectorULValue ?? (_SelectorULValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720078u, "Selector UL Value", "SelectorULValue", global::Welsario.Dicom.Lib.DicomLib.VR.UL, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// US selector at element 0x007A, which is 122 decimal.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorUSValue { get { return _SelectorUSValue ?? (_SelectorUSValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072007Au, "Selector US Value", "SelectorUSValue", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// SL selector at element 0x007C.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorSLValue { get { return _SelectorSLValue ?? (_SelectorSLValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072007Cu, "Selector SL Value", "SelectorSLValue", global::Welsario.Dicom.Lib.DicomLib.VR.SL, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// SS selector at element 0x007E, the last scalar selector before the sequence form at
            /// 0x0080.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorSSValue { get { return _SelectorSSValue ?? (_SelectorSSValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072007Eu, "Selector SS Value", "SelectorSSValue", global::Welsario.Dicom.Lib.DicomLib.VR.SS, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The sequence-valued selector passes VR.SQ with 1, 1. Every SQ entry in this class
            /// uses that same pair. Element 0x0080 closes the Selector run, and the next tag jumps
            /// to element 0x0100.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SelectorCodeSequenceValue { get { return _SelectorCodeSequenceValue ?? (_SelectorCodeSequenceValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720080u, "Selector Code Sequence Value", "SelectorCodeSequenceValue", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The tags here jump from element 0x0080 to 0x0100, still in group 0x0072, so
            /// ascending order is kept across the gap. Like every entry in this class, the last
            /// argument is the literal 0 cast to TagMaskEnum.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem NumberOfScreens { get { return _NumberOfScreens ?? (_NumberOfScreens = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720100u, "Number of Screens", "NumberOfScreens", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This is an SQ entry with 1, 1. Its element 0x0102 follows NumberOfScreens by 2.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem NominalScreenDefinitionSequence { get { return _NominalScreenDefinitionSequence ?? (_NominalScreenDefinitionSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720102u, "Nominal Screen Definition Sequence", "NominalScreenDefinitionSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry passes 1, 1, unlike the US selector above, which passes 1, -1. The
            /// same VR therefore does not fix the integer pair; each entry sets its own.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem NumberOfVerticalPixels { get { return _NumberOfVerticalPixels ?? (_NumberOfVerticalPixels = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720104u, "Number of Vertical Pixels", "NumberOfVerticalPixels", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The horizontal counterpart of the previous entry, with the same VR and pair at the
            /// next even element, 0x0106.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem NumberOfHorizontalPixels { get { return _NumberOfHorizontalPixels ?? (_NumberOfHorizontalPixels = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720106u, "Number of Horizontal Pixels", "NumberOfHorizontalPixels", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }


            /// <summary>
            /// This is the only entry in this class that passes 4, 4. It uses VR.FD, as
            /// SelectorFDValue does, but with a fixed pair of 4 instead of 1, -1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplayEnvironmentSpatialPosition { get { return _DisplayEnvironmentSpatialPosition ?? (_DisplayEnvironmentSpatialPosition = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720108u, "Display Environment Spatial Position", "DisplayEnvironmentSpatialPosition", global::Welsario.Dicom.Lib.DicomLib.VR.FD, 4, 4, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }


            /// <summary>
            /// This US entry has a pair of 1, 1 at element 0x010A (266 decimal).
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ScreenMinimumGrayscaleBitDepth { get { return _ScreenMinimumGrayscaleBitDepth ?? (_ScreenMinimumGrayscaleBitDepth = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072010Au, "Screen Minimum Grayscale Bit Depth", "ScreenMinimumGrayscaleBitDepth", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }


            /// <summary>
            /// Companion to the grayscale entry above. It has an identical VR and pair, and its
            /// element is two higher at 0x010C.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ScreenMinimumColorBitDepth { get { return _ScreenMinimumColorBitDepth ?? (_ScreenMinimumColorBitDepth = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072010Cu, "Screen Minimum Color Bit Depth", "ScreenMinimumColorBitDepth", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }


            /// <summary>
            /// At element 0x010E this is the last entry of the 0x01xx block, and the next tag jumps
            /// to 0x0200.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ApplicationMaximumRepaintTime { get { return _ApplicationMaximumRepaintTime ?? (_ApplicationMaximumRepaintTime = new global::Welsario.Dicom.Lib.DicomTableItem(0x0072010Eu, "Application Maximum Repaint Time", "ApplicationMaximumRepaintTime", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }


            /// <summary>
            /// An SQ entry with 1, 1 opens the 0x02xx block.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetsSequence { get { return _DisplaySetsSequence ?? (_DisplaySetsSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720200u, "Display Sets Sequence", "DisplaySetsSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }


            /// <summary>
            /// This US entry has a pair of 1, 1 at element 0x0202.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetNumber { get { return _DisplaySetNumber ?? (_DisplaySetNumber = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720202u, "Display Set Number", "DisplaySetNumber", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Element 0x0203 is odd, which breaks the step-of-2 pattern used by most neighbours.
            /// Ascending order still holds because 0x0203 lies between 0x0202 and 0x0204.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetLabel { get { return _DisplaySetLabel ?? (_DisplaySetLabel = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720203u, "Display Set Label", "DisplaySetLabel", global::Welsario.Dicom.Lib.DicomLib.VR.LO, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry has a pair of 1, 1 at element 0x0204, back on an even element.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetPresentationGroup { get { return _DisplaySetPresentationGroup ?? (_DisplaySetPresentationGroup = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720204u, "Display Set Presentation Group", "DisplaySetPresentationGroup", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This LO entry passes 1, 1, while the LO selector earlier passes 1, -1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetPresentationGroupDescription { get { return _DisplaySetPresentationGroupDescription ?? (_DisplaySetPresentationGroupDescription = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720206u, "Display Set Presentation Group Description", "DisplaySetPresentationGroupDescription", global::Welsario.Dicom.Lib.DicomLib.VR.LO, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0208.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem PartialDataDisplayHandling { get { return _PartialDataDisplayHandling ?? (_PartialDataDisplayHandling = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720208u, "Partial Data Display Handling", "PartialDataDisplayHandling", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }


            /// <summary>
            /// An SQ entry with 1, 1. The gap from 0x0208 to 0x0210 is 8, and ascending order is
            /// preserved.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SynchronizedScrollingSequence { get { return _SynchronizedScrollingSequence ?? (_SynchronizedScrollingSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720210u, "Synchronized Scrolling Sequence", "SynchronizedScrollingSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This is one of only two entries whose pair starts at 2 (2, -1); the other is
            /// SynchronizedImageBoxList. Both use VR.US.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetScrollingGroup { get { return _DisplaySetScrollingGroup ?? (_DisplaySetScrollingGroup = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720212u, "Display Set Scrolling Group", "DisplaySetScrollingGroup", global::Welsario.Dicom.Lib.DicomLib.VR.US, 2, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 at element 0x0214.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem NavigationIndicatorSequence { get { return _NavigationIndicatorSequence ?? (_NavigationIndicatorSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720214u, "Navigation Indicator Sequence", "NavigationIndicatorSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry has a pair of 1, 1 and sits between the navigation sequence and
            /// ReferenceDisplaySets.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem NavigationDisplaySet { get { return _NavigationDisplaySet ?? (_NavigationDisplaySet = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720216u, "Navigation Display Set", "NavigationDisplaySet", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry passes 1, -1, unlike NavigationDisplaySet just above, which passes 1,
            /// 1 with the same VR.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ReferenceDisplaySets { get { return _ReferenceDisplaySets ?? (_ReferenceDisplaySets = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720218u, "Reference Display Sets", "ReferenceDisplaySets", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }


            /// <summary>
            /// An SQ entry with 1, 1 opens the 0x03xx block after the jump from 0x0218.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxesSequence { get { return _ImageBoxesSequence ?? (_ImageBoxesSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720300u, "Image Boxes Sequence", "ImageBoxesSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry has a pair of 1, 1 at element 0x0302.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxNumber { get { return _ImageBoxNumber ?? (_ImageBoxNumber = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720302u, "Image Box Number", "ImageBoxNumber", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0304.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxLayoutType { get { return _ImageBoxLayoutType ?? (_ImageBoxLayoutType = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720304u, "Image Box Layout Type", "ImageBoxLayoutType", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry has a pair of 1, 1 at element 0x0306, paired with the vertical entry
            /// below.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxTileHorizontalDimension { get { return _ImageBoxTileHorizontalDimension ?? (_ImageBoxTileHorizontalDimension = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720306u, "Image Box Tile Horizontal Dimension", "ImageBoxTileHorizontalDimension", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Identical arguments to the horizontal entry apart from tag and names, at element
            /// 0x0308.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxTileVerticalDimension { get { return _ImageBoxTileVerticalDimension ?? (_ImageBoxTileVerticalDimension = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720308u, "Image Box Tile Vertical Dimension", "ImageBoxTileVerticalDimension", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Element 0x0310 follows 0x0308. In hex this is a gap of 8 rather than 2 (776 to 784
            /// decimal).
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxScrollDirection { get { return _ImageBoxScrollDirection ?? (_ImageBoxScrollDirection = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720310u, "Image Box Scroll Direction", "ImageBoxScrollDirection", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1. The small and large scroll entries below alternate
            /// between CS and US.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxSmallScrollType { get { return _ImageBoxSmallScrollType ?? (_ImageBoxSmallScrollType = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720312u, "Image Box Small Scroll Type", "ImageBoxSmallScrollType", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry with 1, 1 is the amount paired with the CS type at 0x0312.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxSmallScrollAmount { get { return _ImageBoxSmallScrollAmount ?? (_ImageBoxSmallScrollAmount = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720314u, "Image Box Small Scroll Amount", "ImageBoxSmallScrollAmount", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0316.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxLargeScrollType { get { return _ImageBoxLargeScrollType ?? (_ImageBoxLargeScrollType = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720316u, "Image Box Large Scroll Type", "ImageBoxLargeScrollType", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry with 1, 1 is the amount paired with the CS type at 0x0316.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxLargeScrollAmount { get { return _ImageBoxLargeScrollAmount ?? (_ImageBoxLargeScrollAmount = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720318u, "Image Box Large Scroll Amount", "ImageBoxLargeScrollAmount", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This US entry has a pair of 1, 1 at element 0x0320.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxOverlapPriority { get { return _ImageBoxOverlapPriority ?? (_ImageBoxOverlapPriority = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720320u, "Image Box Overlap Priority", "ImageBoxOverlapPriority", global::Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The display name keeps the hyphen in "Real-Time", while the keyword drops both the
            /// spaces and the hyphen. This FD entry has a pair of 1, 1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem CineRelativeToRealTime { get { return _CineRelativeToRealTime ?? (_CineRelativeToRealTime = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720330u, "Cine Relative to Real-Time", "CineRelativeToRealTime", global::Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 opens the 0x04xx block.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem FilterOperationsSequence { get { return _FilterOperationsSequence ?? (_FilterOperationsSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720400u, "Filter Operations Sequence", "FilterOperationsSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The display name "Filter-by Category" contains a hyphen that the keyword
            /// FilterByCategory omits. It is a CS entry with 1, 1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem FilterByCategory { get { return _FilterByCategory ?? (_FilterByCategory = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720402u, "Filter-by Category", "FilterByCategory", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0404.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem FilterByAttributePresence { get { return _FilterByAttributePresence ?? (_FilterByAttributePresence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720404u, "Filter-by Attribute Presence", "FilterByAttributePresence", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0406, the last of the filter-by trio.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem FilterByOperator { get { return _FilterByOperator ?? (_FilterByOperator = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720406u, "Filter-by Operator", "FilterByOperator", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This is one of two entries passing 3, 3, both with VR.US; the other is
            /// EmptyImageBoxCIELabValue directly below.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem StructuredDisplayBackgroundCIELabValue { get { return _StructuredDisplayBackgroundCIELabValue ?? (_StructuredDisplayBackgroundCIELabValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720420u, "Structured Display Background CIELab Value", "StructuredDisplayBackgroundCIELabValue", global::Welsario.Dicom.Lib.DicomLib.VR.US, 3, 3, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Element 0x0421 is odd and directly follows 0x0420. It shares the 3, 3 pair and the
            /// VR.US of the previous entry.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem EmptyImageBoxCIELabValue { get { return _EmptyImageBoxCIELabValue ?? (_EmptyImageBoxCIELabValue = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720421u, "Empty Image Box CIELab Value", "EmptyImageBoxCIELabValue", global::Welsario.Dicom.Lib.DicomLib.VR.US, 3, 3, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 at element 0x0422.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem StructuredDisplayImageBoxSequence { get { return _StructuredDisplayImageBoxSequence ?? (_StructuredDisplayImageBoxSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720422u, "Structured Display Image Box Sequence", "StructuredDisplayImageBoxSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 at element 0x0424.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem StructuredDisplayTextBoxSequence { get { return _StructuredDisplayTextBoxSequence ?? (_StructuredDisplayTextBoxSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720424u, "Structured Display Text Box Sequence", "StructuredDisplayTextBoxSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Element 0x0427 is odd and lies between 0x0424 and 0x0430, so ascending order holds.
            /// It is an SQ entry with 1, 1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ReferencedFirstFrameSequence { get { return _ReferencedFirstFrameSequence ?? (_ReferencedFirstFrameSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720427u, "Referenced First Frame Sequence", "ReferencedFirstFrameSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 at element 0x0430.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ImageBoxSynchronizationSequence { get { return _ImageBoxSynchronizationSequence ?? (_ImageBoxSynchronizationSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720430u, "Image Box Synchronization Sequence", "ImageBoxSynchronizationSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This is the second entry with a pair of 2, -1, matching DisplaySetScrollingGroup in
            /// both VR and pair.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SynchronizedImageBoxList { get { return _SynchronizedImageBoxList ?? (_SynchronizedImageBoxList = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720432u, "Synchronized Image Box List", "SynchronizedImageBoxList", global::Welsario.Dicom.Lib.DicomLib.VR.US, 2, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0434, the last of the 0x04xx block.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem TypeOfSynchronization { get { return _TypeOfSynchronization ?? (_TypeOfSynchronization = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720434u, "Type of Synchronization", "TypeOfSynchronization", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 and opens the 0x05xx block.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem BlendingOperationType { get { return _BlendingOperationType ?? (_BlendingOperationType = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720500u, "Blending Operation Type", "BlendingOperationType", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0510.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ReformattingOperationType { get { return _ReformattingOperationType ?? (_ReformattingOperationType = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720510u, "Reformatting Operation Type", "ReformattingOperationType", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This FD entry has a pair of 1, 1. It is followed by the interval entry with the same
            /// VR and pair.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ReformattingThickness { get { return _ReformattingThickness ?? (_ReformattingThickness = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720512u, "Reformatting Thickness", "ReformattingThickness", global::Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This FD entry has a pair of 1, 1 at element 0x0514.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ReformattingInterval { get { return _ReformattingInterval ?? (_ReformattingInterval = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720514u, "Reformatting Interval", "ReformattingInterval", global::Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0516.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ReformattingOperationInitialViewDirection { get { return _ReformattingOperationInitialViewDirection ?? (_ReformattingOperationInitialViewDirection = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720516u, "Reformatting Operation Initial View Direction", "ReformattingOperationInitialViewDirection", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The display name begins with the digit in "3D", while the keyword and property name
            /// spell it as ThreeD, because a C# identifier cannot begin with a digit. This CS entry
            /// passes 1, -1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ThreeDRenderingType { get { return _ThreeDRenderingType ?? (_ThreeDRenderingType = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720520u, "3D Rendering Type", "ThreeDRenderingType", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, -1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 opens the 0x06xx block.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SortingOperationsSequence { get { return _SortingOperationsSequence ?? (_SortingOperationsSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720600u, "Sorting Operations Sequence", "SortingOperationsSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The hyphen in "Sort-by" is dropped from the keyword, as with the filter-by entries.
            /// It is a CS entry with 1, 1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SortByCategory { get { return _SortByCategory ?? (_SortByCategory = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720602u, "Sort-by Category", "SortByCategory", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0604.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem SortingDirection { get { return _SortingDirection ?? (_SortingDirection = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720604u, "Sorting Direction", "SortingDirection", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This is the only entry passing 2, 2, and it uses VR.CS. It opens the 0x07xx block.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetPatientOrientation { get { return _DisplaySetPatientOrientation ?? (_DisplaySetPatientOrientation = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720700u, "Display Set Patient Orientation", "DisplaySetPatientOrientation", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 2, 2, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0702.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem VOIType { get { return _VOIType ?? (_VOIType = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720702u, "VOI Type", "VOIType", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The hyphen in "Pseudo-Color" is dropped from the keyword. It is a CS entry with 1,
            /// 1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem PseudoColorType { get { return _PseudoColorType ?? (_PseudoColorType = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720704u, "Pseudo-Color Type", "PseudoColorType", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Element 0x0705 is odd and directly follows 0x0704. It is an SQ entry with 1, 1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem PseudoColorPaletteInstanceReferenceSequence { get { return _PseudoColorPaletteInstanceReferenceSequence ?? (_PseudoColorPaletteInstanceReferenceSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720705u, "Pseudo-Color Palette Instance Reference Sequence", "PseudoColorPaletteInstanceReferenceSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0706.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ShowGrayscaleInverted { get { return _ShowGrayscaleInverted ?? (_ShowGrayscaleInverted = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720706u, "Show Grayscale Inverted", "ShowGrayscaleInverted", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1. It starts a run of show-flag entries at even
            /// elements 0x0710 to 0x0716.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ShowImageTrueSizeFlag { get { return _ShowImageTrueSizeFlag ?? (_ShowImageTrueSizeFlag = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720710u, "Show Image True Size Flag", "ShowImageTrueSizeFlag", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0712.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ShowGraphicAnnotationFlag { get { return _ShowGraphicAnnotationFlag ?? (_ShowGraphicAnnotationFlag = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720712u, "Show Graphic Annotation Flag", "ShowGraphicAnnotationFlag", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0714.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ShowPatientDemographicsFlag { get { return _ShowPatientDemographicsFlag ?? (_ShowPatientDemographicsFlag = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720714u, "Show Patient Demographics Flag", "ShowPatientDemographicsFlag", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0716.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ShowAcquisitionTechniquesFlag { get { return _ShowAcquisitionTechniquesFlag ?? (_ShowAcquisitionTechniquesFlag = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720716u, "Show Acquisition Techniques Flag", "ShowAcquisitionTechniquesFlag", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Element 0x0717 is odd and directly follows 0x0716. It is a CS entry with 1, 1.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetHorizontalJustification { get { return _DisplaySetHorizontalJustification ?? (_DisplaySetHorizontalJustification = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720717u, "Display Set Horizontal Justification", "DisplaySetHorizontalJustification", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1 at element 0x0718, the highest element in group
            /// 0x0072 here.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem DisplaySetVerticalJustification { get { return _DisplaySetVerticalJustification ?? (_DisplaySetVerticalJustification = new global::Welsario.Dicom.Lib.DicomTableItem(0x00720718u, "Display Set Vertical Justification", "DisplaySetVerticalJustification", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// The tag moves to group 0x0074 (0x00740120u splits into group 0x0074 and element
            /// 0x0120). Because the group sits in the high bits, this still sorts after every
            /// 0x0072 entry above.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ContinuationStartMeterset { get { return _ContinuationStartMeterset ?? (_ContinuationStartMeterset = new global::Welsario.Dicom.Lib.DicomTableItem(0x00740120u, "Continuation Start Meterset", "ContinuationStartMeterset", global::Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// Element 0x0121 is odd and directly follows 0x0120. It is an FD entry with 1, 1, like
            /// the start entry.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ContinuationEndMeterset { get { return _ContinuationEndMeterset ?? (_ContinuationEndMeterset = new global::Welsario.Dicom.Lib.DicomTableItem(0x00740121u, "Continuation End Meterset", "ContinuationEndMeterset", global::Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This CS entry has a pair of 1, 1. Its element jumps from 0x0121 to 0x1000 within
            /// group 0x0074.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ProcedureStepState { get { return _ProcedureStepState ?? (_ProcedureStepState = new global::Welsario.Dicom.Lib.DicomTableItem(0x00741000u, "Procedure Step State", "ProcedureStepState", global::Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 at element 0x1002.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ProcedureStepProgressInformationSequence { get { return _ProcedureStepProgressInformationSequence ?? (_ProcedureStepProgressInformationSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00741002u, "Procedure Step Progress Information Sequence", "ProcedureStepProgressInformationSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This DS entry passes 1, 1, while the DS selector earlier passes 1, -1 with the same
            /// VR.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ProcedureStepProgress { get { return _ProcedureStepProgress ?? (_ProcedureStepProgress = new global::Welsario.Dicom.Lib.DicomTableItem(0x00741004u, "Procedure Step Progress", "ProcedureStepProgress", global::Welsario.Dicom.Lib.DicomLib.VR.DS, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This ST entry has a pair of 1, 1, the same pair the ST selector uses.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ProcedureStepProgressDescription { get { return _ProcedureStepProgressDescription ?? (_ProcedureStepProgressDescription = new global::Welsario.Dicom.Lib.DicomTableItem(0x00741006u, "Procedure Step Progress Description", "ProcedureStepProgressDescription", global::Welsario.Dicom.Lib.DicomLib.VR.ST, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 at element 0x1008.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ProcedureStepCommunicationsURISequence { get { return _ProcedureStepCommunicationsURISequence ?? (_ProcedureStepCommunicationsURISequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00741008u, "Procedure Step Communications URI Sequence", "ProcedureStepCommunicationsURISequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This is the only entry in this class built with VR.UR. It has a pair of 1, 1 at
            /// element 0x100A (4106 decimal).
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ContactURI { get { return _ContactURI ?? (_ContactURI = new global::Welsario.Dicom.Lib.DicomTableItem(0x0074100Au, "Contact URI", "ContactURI", global::Welsario.Dicom.Lib.DicomLib.VR.UR, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This LO entry has a pair of 1, 1 at element 0x100C.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ContactDisplayName { get { return _ContactDisplayName ?? (_ContactDisplayName = new global::Welsario.Dicom.Lib.DicomTableItem(0x0074100Cu, "Contact Display Name", "ContactDisplayName", global::Welsario.Dicom.Lib.DicomLib.VR.LO, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// An SQ entry with 1, 1 at element 0x100E.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem ProcedureStepDiscontinuationReasonCodeSequence { get { return _ProcedureStepDiscontinuationReasonCodeSequence ?? (_ProcedureStepDiscontinuationReasonCodeSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x0074100Eu, "Procedure Step Discontinuation Reason Code Sequence", "ProcedureStepDiscontinuationReasonCodeSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }

            /// <summary>
            /// This SQ entry with 1, 1 has the highest tag here, 0x00741020u, where element 0x1020
            /// follows 0x100E. Like every other getter, it touches only its own field.
            /// </summary>
            public static global::Welsario.Dicom.Lib.DicomTableItem BeamTaskSequence { get { return _BeamTaskSequence ?? (_BeamTaskSequence = new global::Welsario.Dicom.Lib.DicomTableItem(0x00741020u, "Beam Task Sequence", "BeamTaskSequence", global::Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, (global::Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum)0)); } }
        }
    }
}
