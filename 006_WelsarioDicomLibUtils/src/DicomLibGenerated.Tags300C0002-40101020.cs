// This CS file is generated ! 

using System;

namespace Welsario.Dicom.Lib.Utils
{
    partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            
            /// Tag = (300C, 0002)
            public static DicomTableItem ReferencedRTPlanSequence
            {
                get { return _ReferencedRTPlanSequence ?? (_ReferencedRTPlanSequence = new DicomTableItem(0x300C_0002, "Referenced RT Plan Sequence", "ReferencedRTPlanSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedRTPlanSequence = null;

            /// Tag = (300C, 0004)
            public static DicomTableItem ReferencedBeamSequence
            {
                // The literal 0x300C_0004 uses a C# digit separator that does not change its
                // value: it equals 0x300C0004, with the group 300C in the upper 16 bits and the
                // element 0004 in the lower 16. That is the same pair shown in the tag comment
                // above.
                get { return _ReferencedBeamSequence ?? (_ReferencedBeamSequence = new DicomTableItem(0x300C_0004, "Referenced Beam Sequence", "ReferencedBeamSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            /// <summary>
            /// Within this code, this field is written only by the ReferencedBeamSequence getter.
            /// It therefore goes from null to one item and keeps that item for as long as the type
            /// is loaded.
            /// </summary>
            private static DicomTableItem _ReferencedBeamSequence = null;

            /// Tag = (300C, 0006)
            public static DicomTableItem ReferencedBeamNumber
            {
                // The constructor arguments are, in order: the packed tag, a display name with
                // spaces, a keyword spelled like the property, a DicomLib.VR member, two integer
                // counts and a TagMaskEnum value. Here the counts are 1 and 1, and the mask is
                // None.
                get { return _ReferencedBeamNumber ?? (_ReferencedBeamNumber = new DicomTableItem(0x300C_0006, "Referenced Beam Number", "ReferencedBeamNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            /// <summary>
            /// The getter tests this field against null with ??. It only ever stores the result of
            /// a new expression, which cannot be null, so a null here always means the item has not
            /// been built yet.
            /// </summary>
            private static DicomTableItem _ReferencedBeamNumber = null;

            /// Tag = (300C, 0007)
            public static DicomTableItem ReferencedReferenceImageNumber
            {
                // Worked packing of the tag: group 0x300C is 12300 and element 0x0007 is 7. So
                // 12300 × 65536 + 7 = 806,092,807, which is the value of the first argument.
                get { return _ReferencedReferenceImageNumber ?? (_ReferencedReferenceImageNumber = new DicomTableItem(0x300C_0007, "Referenced Reference Image Number", "ReferencedReferenceImageNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedReferenceImageNumber = null;

            /// Tag = (300C, 0008)
            public static DicomTableItem StartCumulativeMetersetWeight
            {
                // The keyword string "StartCumulativeMetersetWeight" matches the property name
                // exactly. The compiler does not check the string against the name, so a rename
                // must update both by hand.
                get { return _StartCumulativeMetersetWeight ?? (_StartCumulativeMetersetWeight = new DicomTableItem(0x300C_0008, "Start Cumulative Meterset Weight", "StartCumulativeMetersetWeight", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _StartCumulativeMetersetWeight = null;

            /// Tag = (300C, 0009)
            public static DicomTableItem EndCumulativeMetersetWeight
            {
                // This entry differs from StartCumulativeMetersetWeight only in its tag (0009
                // instead of 0008) and its two strings. Both pass DicomLib.VR.DS with counts 1 and
                // 1, so an edit made by copying one entry must change all three.
                get { return _EndCumulativeMetersetWeight ?? (_EndCumulativeMetersetWeight = new DicomTableItem(0x300C_0009, "End Cumulative Meterset Weight", "EndCumulativeMetersetWeight", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _EndCumulativeMetersetWeight = null;

            /// Tag = (300C, 000A)
            public static DicomTableItem ReferencedBrachyApplicationSetupSequence
            {
                // Entries are listed in ascending tag order, from 0x300C_0002 to 0x4010_1020. This
                // one, 0x300C_000A, follows 0x300C_0009 directly because no entry for element 000B
                // appears in the list.
                get { return _ReferencedBrachyApplicationSetupSequence ?? (_ReferencedBrachyApplicationSetupSequence = new DicomTableItem(0x300C_000A, "Referenced Brachy Application Setup Sequence", "ReferencedBrachyApplicationSetupSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            /// <summary>
            /// The = null initializer runs during type initialization. That happens before any
            /// getter here can read the field, so the initializer can never overwrite an item that
            /// a getter has already cached.
            /// </summary>
            private static DicomTableItem _ReferencedBrachyApplicationSetupSequence = null;

            /// Tag = (300C, 000C)
            public static DicomTableItem ReferencedBrachyApplicationSetupNumber
            {
                // Two reads of ReferencedBrachyApplicationSetupNumber return the same reference,
                // so object.ReferenceEquals on them is true. The constructor runs only on the read
                // that finds the field still null.
                get { return _ReferencedBrachyApplicationSetupNumber ?? (_ReferencedBrachyApplicationSetupNumber = new DicomTableItem(0x300C_000C, "Referenced Brachy Application Setup Number", "ReferencedBrachyApplicationSetupNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedBrachyApplicationSetupNumber = null;

            /// Tag = (300C, 000E)
            public static DicomTableItem ReferencedSourceNumber
            {
                // The entries in group 300C whose names end in Number all pass DicomLib.VR.IS, and
                // this one follows that pattern. Its counts are 1 and 1, the same as the sequence
                // entries around it.
                get { return _ReferencedSourceNumber ?? (_ReferencedSourceNumber = new DicomTableItem(0x300C_000E, "Referenced Source Number", "ReferencedSourceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedSourceNumber = null;

            /// Tag = (300C, 0020)
            public static DicomTableItem ReferencedFractionGroupSequence
            {
                // Every entry in group 300C named as a Sequence passes DicomLib.VR.SQ with counts
                // 1 and 1, as this one does. A new sequence entry added to this group should
                // follow the same shape.
                get { return _ReferencedFractionGroupSequence ?? (_ReferencedFractionGroupSequence = new DicomTableItem(0x300C_0020, "Referenced Fraction Group Sequence", "ReferencedFractionGroupSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedFractionGroupSequence = null;

            /// Tag = (300C, 0022)
            public static DicomTableItem ReferencedFractionGroupNumber
            {
                // The element digits in 0x300C_0022 are hexadecimal, so the element is 34, not 22.
                // The digits in the tag comment above are hexadecimal too, which lets the two be
                // compared character by character.
                get { return _ReferencedFractionGroupNumber ?? (_ReferencedFractionGroupNumber = new DicomTableItem(0x300C_0022, "Referenced Fraction Group Number", "ReferencedFractionGroupNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            /// <summary>
            /// Until ReferencedFractionGroupNumber is read, this field holds null and no
            /// DicomTableItem exists for tag (300C, 0022). Building the item is deferred to that
            /// first read.
            /// </summary>
            private static DicomTableItem _ReferencedFractionGroupNumber = null;

            /// Tag = (300C, 0040)
            public static DicomTableItem ReferencedVerificationImageSequence
            {
                // The same null-check-then-assign pattern as the entries above. After the first
                // read builds the item, the field holds it and the right side of ?? is never
                // evaluated again.
                get { return _ReferencedVerificationImageSequence ?? (_ReferencedVerificationImageSequence = new DicomTableItem(0x300C_0040, "Referenced Verification Image Sequence", "ReferencedVerificationImageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedVerificationImageSequence = null;

            /// Tag = (300C, 0042)
            public static DicomTableItem ReferencedReferenceImageSequence
            {
                // The display string "Referenced Reference Image Sequence" repeats the word
                // Reference, and the keyword repeats it too. Both are kept as written, so any edit
                // to one should leave the pair consistent.
                get { return _ReferencedReferenceImageSequence ?? (_ReferencedReferenceImageSequence = new DicomTableItem(0x300C_0042, "Referenced Reference Image Sequence", "ReferencedReferenceImageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedReferenceImageSequence = null;

            /// Tag = (300C, 0050)
            public static DicomTableItem ReferencedDoseReferenceSequence
            {
                // Tag 0x300C_0050 is followed directly by 0x300C_0051 for the matching Number
                // entry. The Sequence entry passes DicomLib.VR.SQ and the Number entry passes
                // DicomLib.VR.IS.
                get { return _ReferencedDoseReferenceSequence ?? (_ReferencedDoseReferenceSequence = new DicomTableItem(0x300C_0050, "Referenced Dose Reference Sequence", "ReferencedDoseReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedDoseReferenceSequence = null;

            /// Tag = (300C, 0051)
            public static DicomTableItem ReferencedDoseReferenceNumber
            {
                // A trace of the first read: _ReferencedDoseReferenceNumber is null, so the new
                // DicomTableItem is built and assigned. The assignment expression evaluates to
                // that item, which is returned. On a second read the left side of ?? is non-null
                // and comes back unchanged.
                get { return _ReferencedDoseReferenceNumber ?? (_ReferencedDoseReferenceNumber = new DicomTableItem(0x300C_0051, "Referenced Dose Reference Number", "ReferencedDoseReferenceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedDoseReferenceNumber = null;

            /// Tag = (300C, 0055)
            public static DicomTableItem BrachyReferencedDoseReferenceSequence
            {
                // This keyword begins with Brachy rather than Referenced, which differs from its
                // neighbours. Its display name follows the same word order, and its tag,
                // 0x300C_0055, still keeps the ascending order.
                get { return _BrachyReferencedDoseReferenceSequence ?? (_BrachyReferencedDoseReferenceSequence = new DicomTableItem(0x300C_0055, "Brachy Referenced Dose Reference Sequence", "BrachyReferencedDoseReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _BrachyReferencedDoseReferenceSequence = null;

            /// Tag = (300C, 0060)
            public static DicomTableItem ReferencedStructureSetSequence
            {
                // Worked example: element 0x0060 is 96. So the packed value is 12300 × 65536 + 96
                // = 806,092,896, which is still well inside the range of a 32-bit signed int.
                get { return _ReferencedStructureSetSequence ?? (_ReferencedStructureSetSequence = new DicomTableItem(0x300C_0060, "Referenced Structure Set Sequence", "ReferencedStructureSetSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedStructureSetSequence = null;

            /// Tag = (300C, 006A)
            public static DicomTableItem ReferencedPatientSetupNumber
            {
                // The element 0x006A uses the hex digit A, and the doc comment shows it as 006A.
                // Keeping the two identical, including upper case, makes it easy to check them
                // against each other.
                get { return _ReferencedPatientSetupNumber ?? (_ReferencedPatientSetupNumber = new DicomTableItem(0x300C_006A, "Referenced Patient Setup Number", "ReferencedPatientSetupNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedPatientSetupNumber = null;

            /// Tag = (300C, 0080)
            public static DicomTableItem ReferencedDoseSequence
            {
                // ReferencedDoseSequence and ReferencedDoseReferenceSequence have separate tags
                // (0080 and 0050) and separate fields. Reading one never builds or affects the
                // other.
                get { return _ReferencedDoseSequence ?? (_ReferencedDoseSequence = new DicomTableItem(0x300C_0080, "Referenced Dose Sequence", "ReferencedDoseSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedDoseSequence = null;

            /// Tag = (300C, 00A0)
            public static DicomTableItem ReferencedToleranceTableNumber
            {
                // Like the other Number entries in group 300C, this one passes DicomLib.VR.IS with
                // counts 1 and 1 and mask None.
                get { return _ReferencedToleranceTableNumber ?? (_ReferencedToleranceTableNumber = new DicomTableItem(0x300C_00A0, "Referenced Tolerance Table Number", "ReferencedToleranceTableNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedToleranceTableNumber = null;

            /// Tag = (300C, 00B0)
            public static DicomTableItem ReferencedBolusSequence
            {
                // 0x300C_00B0 packs to 12300 × 65536 + 176 = 806,092,976, placing it after 00A0
                // (160) and before 00C0 (192) in ascending order.
                get { return _ReferencedBolusSequence ?? (_ReferencedBolusSequence = new DicomTableItem(0x300C_00B0, "Referenced Bolus Sequence", "ReferencedBolusSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedBolusSequence = null;

            /// Tag = (300C, 00C0)
            public static DicomTableItem ReferencedWedgeNumber
            {
                // Each backing field belongs to exactly one getter. Assigning the wrong field
                // inside a getter would cache an item under the wrong property and leave its own
                // field null.
                get { return _ReferencedWedgeNumber ?? (_ReferencedWedgeNumber = new DicomTableItem(0x300C_00C0, "Referenced Wedge Number", "ReferencedWedgeNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedWedgeNumber = null;

            /// Tag = (300C, 00D0)
            public static DicomTableItem ReferencedCompensatorNumber
            {
                // The constructor call is inline in the getter. So the item for tag (300C, 00D0)
                // is never created if nothing ever reads ReferencedCompensatorNumber.
                get { return _ReferencedCompensatorNumber ?? (_ReferencedCompensatorNumber = new DicomTableItem(0x300C_00D0, "Referenced Compensator Number", "ReferencedCompensatorNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedCompensatorNumber = null;

            /// Tag = (300C, 00E0)
            public static DicomTableItem ReferencedBlockNumber
            {
                // The display name "Referenced Block Number" is the keyword with spaces inserted
                // between its words. In every entry in this group, the two strings differ only by
                // those spaces.
                get { return _ReferencedBlockNumber ?? (_ReferencedBlockNumber = new DicomTableItem(0x300C_00E0, "Referenced Block Number", "ReferencedBlockNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedBlockNumber = null;

            /// Tag = (300C, 00F0)
            public static DicomTableItem ReferencedControlPointIndex
            {
                // This getter is named Index rather than Number, yet it passes the same
                // DicomLib.VR.IS and counts 1 and 1 as the Number entries.
                get { return _ReferencedControlPointIndex ?? (_ReferencedControlPointIndex = new DicomTableItem(0x300C_00F0, "Referenced Control Point Index", "ReferencedControlPointIndex", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedControlPointIndex = null;

            /// Tag = (300C, 00F2)
            public static DicomTableItem ReferencedControlPointSequence
            {
                // Element 00F2 sits between the Index entries at 00F0 and 00F4. The list is
                // ordered by tag value, not grouped by name.
                get { return _ReferencedControlPointSequence ?? (_ReferencedControlPointSequence = new DicomTableItem(0x300C_00F2, "Referenced Control Point Sequence", "ReferencedControlPointSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedControlPointSequence = null;

            /// Tag = (300C, 00F4)
            public static DicomTableItem ReferencedStartControlPointIndex
            {
                // ReferencedStartControlPointIndex (00F4) and ReferencedStopControlPointIndex
                // (00F6) are built independently. Each is cached only after its own first read.
                get { return _ReferencedStartControlPointIndex ?? (_ReferencedStartControlPointIndex = new DicomTableItem(0x300C_00F4, "Referenced Start Control Point Index", "ReferencedStartControlPointIndex", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedStartControlPointIndex = null;

            /// Tag = (300C, 00F6)
            public static DicomTableItem ReferencedStopControlPointIndex
            {
                // The element is 0x00F6, which is 246. The packed value is 12300 × 65536 + 246 =
                // 806,093,046.
                get { return _ReferencedStopControlPointIndex ?? (_ReferencedStopControlPointIndex = new DicomTableItem(0x300C_00F6, "Referenced Stop Control Point Index", "ReferencedStopControlPointIndex", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedStopControlPointIndex = null;

            /// Tag = (300C, 0100)
            public static DicomTableItem ReferencedRangeShifterNumber
            {
                // Element 0x0100 is 256, so it follows 0x00F6 (246) in ascending order even though
                // its text form crosses from two digits to three.
                get { return _ReferencedRangeShifterNumber ?? (_ReferencedRangeShifterNumber = new DicomTableItem(0x300C_0100, "Referenced Range Shifter Number", "ReferencedRangeShifterNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedRangeShifterNumber = null;

            /// Tag = (300C, 0102)
            public static DicomTableItem ReferencedLateralSpreadingDeviceNumber
            {
                // The longest keyword in group 300C is passed unchanged as the third argument,
                // with only spaces removed from the display name in the second argument.
                get { return _ReferencedLateralSpreadingDeviceNumber ?? (_ReferencedLateralSpreadingDeviceNumber = new DicomTableItem(0x300C_0102, "Referenced Lateral Spreading Device Number", "ReferencedLateralSpreadingDeviceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedLateralSpreadingDeviceNumber = null;

            /// Tag = (300C, 0104)
            public static DicomTableItem ReferencedRangeModulatorNumber
            {
                // This is the last entry in group 300C. The entry after it moves to group 300E,
                // whose packed values are all larger than any 300C value.
                get { return _ReferencedRangeModulatorNumber ?? (_ReferencedRangeModulatorNumber = new DicomTableItem(0x300C_0104, "Referenced Range Modulator Number", "ReferencedRangeModulatorNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedRangeModulatorNumber = null;

            /// Tag = (300E, 0002)
            public static DicomTableItem ApprovalStatus
            {
                // The group changes to 300E here: 0x300E = 12302, so 0x300E_0002 packs to 12302 ×
                // 65536 + 2 = 806,223,874. ApprovalStatus passes DicomLib.VR.CS.
                get { return _ApprovalStatus ?? (_ApprovalStatus = new DicomTableItem(0x300E_0002, "Approval Status", "ApprovalStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ApprovalStatus = null;

            /// Tag = (300E, 0004)
            public static DicomTableItem ReviewDate
            {
                // ReviewDate and ReviewTime sit at consecutive elements 0004 and 0005. They pass
                // DicomLib.VR.DA and DicomLib.VR.TM respectively, with counts 1 and 1.
                get { return _ReviewDate ?? (_ReviewDate = new DicomTableItem(0x300E_0004, "Review Date", "ReviewDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            /// <summary>
            /// This field is independent of _ReviewTime. Building one review item through its
            /// getter leaves the other field null until its own getter is read.
            /// </summary>
            private static DicomTableItem _ReviewDate = null;

            /// Tag = (300E, 0005)
            public static DicomTableItem ReviewTime
            {
                // Entries with Time in the name, here and in group 4008, pass DicomLib.VR.TM.
                // Entries with Date in the name pass DicomLib.VR.DA.
                get { return _ReviewTime ?? (_ReviewTime = new DicomTableItem(0x300E_0005, "Review Time", "ReviewTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReviewTime = null;

            /// Tag = (300E, 0008)
            public static DicomTableItem ReviewerName
            {
                // ReviewerName passes DicomLib.VR.PN, which is the same member used later by
                // InterpretationRecorder, InterpretationTranscriber, InterpretationAuthor,
                // PhysicianApprovingInterpretation and DistributionName.
                get { return _ReviewerName ?? (_ReviewerName = new DicomTableItem(0x300E_0008, "Reviewer Name", "ReviewerName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReviewerName = null;

            /// Tag = (4000, 0010)
            public static DicomTableItem Arbitrary
            {
                // The display name and keyword are both "Arbitrary", because a single word has no
                // spaces to remove. The tag 0x4000_0010 opens group 4000.
                get { return _Arbitrary ?? (_Arbitrary = new DicomTableItem(0x4000_0010, "Arbitrary", "Arbitrary", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _Arbitrary = null;

            /// Tag = (4000, 4000)
            public static DicomTableItem TextComments
            {
                // For tag (4000, 4000) the group and element are equal. 0x4000 is 16384, so the
                // packed value is 16384 × 65536 + 16384 = 1,073,758,208.
                get { return _TextComments ?? (_TextComments = new DicomTableItem(0x4000_4000, "Text Comments", "TextComments", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _TextComments = null;

            /// Tag = (4008, 0040)
            public static DicomTableItem ResultsID
            {
                // ResultsID passes DicomLib.VR.SH, while the next entry, ResultsIDIssuer, passes
                // DicomLib.VR.LO. Adjacent entries with similar names can still differ in this
                // argument.
                get { return _ResultsID ?? (_ResultsID = new DicomTableItem(0x4008_0040, "Results ID", "ResultsID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ResultsID = null;

            /// Tag = (4008, 0042)
            public static DicomTableItem ResultsIDIssuer
            {
                // 0x4008 is 16392, so 0x4008_0042 packs to 16392 × 65536 + 66 = 1,074,266,178.
                get { return _ResultsIDIssuer ?? (_ResultsIDIssuer = new DicomTableItem(0x4008_0042, "Results ID Issuer", "ResultsIDIssuer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ResultsIDIssuer = null;

            /// Tag = (4008, 0050)
            public static DicomTableItem ReferencedInterpretationSequence
            {
                // ReferencedInterpretationSequence follows the same sequence shape as group 300C:
                // DicomLib.VR.SQ, counts 1 and 1, and mask None.
                get { return _ReferencedInterpretationSequence ?? (_ReferencedInterpretationSequence = new DicomTableItem(0x4008_0050, "Referenced Interpretation Sequence", "ReferencedInterpretationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferencedInterpretationSequence = null;

            /// Tag = (4008, 00FF)
            public static DicomTableItem ReportProductionStatusTrial
            {
                // The display name contains "(Trial)" in parentheses. The keyword drops both the
                // parentheses and the spaces, so the two strings differ by more than spacing.
                get { return _ReportProductionStatusTrial ?? (_ReportProductionStatusTrial = new DicomTableItem(0x4008_00FF, "Report Production Status (Trial)", "ReportProductionStatusTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            /// <summary>
            /// Like every backing field here, this one is private and static. The cached item is
            /// shared by all callers in the process, not held per instance.
            /// </summary>
            private static DicomTableItem _ReportProductionStatusTrial = null;

            /// Tag = (4008, 0100)
            public static DicomTableItem InterpretationRecordedDate
            {
                // Element 0x0100 (256) directly follows 0x00FF (255) from the previous entry, so
                // ascending order holds across the change from two to three significant hex
                // digits.
                get { return _InterpretationRecordedDate ?? (_InterpretationRecordedDate = new DicomTableItem(0x4008_0100, "Interpretation Recorded Date", "InterpretationRecordedDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationRecordedDate = null;

            /// Tag = (4008, 0101)
            public static DicomTableItem InterpretationRecordedTime
            {
                // InterpretationRecordedTime pairs with InterpretationRecordedDate at the
                // neighbouring element, one with DicomLib.VR.TM and the other with DicomLib.VR.DA.
                get { return _InterpretationRecordedTime ?? (_InterpretationRecordedTime = new DicomTableItem(0x4008_0101, "Interpretation Recorded Time", "InterpretationRecordedTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationRecordedTime = null;

            /// Tag = (4008, 0102)
            public static DicomTableItem InterpretationRecorder
            {
                // Like the reviewer and transcriber entries, this one passes DicomLib.VR.PN with
                // counts 1 and 1.
                get { return _InterpretationRecorder ?? (_InterpretationRecorder = new DicomTableItem(0x4008_0102, "Interpretation Recorder", "InterpretationRecorder", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationRecorder = null;

            /// Tag = (4008, 0103)
            public static DicomTableItem ReferenceToRecordedSound
            {
                // The display name keeps a lower-case "to" ("Reference to Recorded Sound"), while
                // the keyword capitalises it as ReferenceToRecordedSound. Spacing is not the only
                // difference here.
                get { return _ReferenceToRecordedSound ?? (_ReferenceToRecordedSound = new DicomTableItem(0x4008_0103, "Reference to Recorded Sound", "ReferenceToRecordedSound", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ReferenceToRecordedSound = null;

            /// Tag = (4008, 0108)
            public static DicomTableItem InterpretationTranscriptionDate
            {
                // Elements 0104 to 0107 do not appear between 0x4008_0103 and 0x4008_0108, so this
                // entry's packed value is 5 above the previous one's.
                get { return _InterpretationTranscriptionDate ?? (_InterpretationTranscriptionDate = new DicomTableItem(0x4008_0108, "Interpretation Transcription Date", "InterpretationTranscriptionDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationTranscriptionDate = null;

            /// Tag = (4008, 0109)
            public static DicomTableItem InterpretationTranscriptionTime
            {
                // Same lazy pattern: the first read stores the new item in
                // _InterpretationTranscriptionTime, and every later read returns it without
                // running the constructor.
                get { return _InterpretationTranscriptionTime ?? (_InterpretationTranscriptionTime = new DicomTableItem(0x4008_0109, "Interpretation Transcription Time", "InterpretationTranscriptionTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationTranscriptionTime = null;

            /// Tag = (4008, 010A)
            public static DicomTableItem InterpretationTranscriber
            {
                // Element 0x010A is 266. With group 16392, the packed value is 16392 × 65536 + 266
                // = 1,074,266,378.
                get { return _InterpretationTranscriber ?? (_InterpretationTranscriber = new DicomTableItem(0x4008_010A, "Interpretation Transcriber", "InterpretationTranscriber", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationTranscriber = null;

            /// Tag = (4008, 010B)
            public static DicomTableItem InterpretationText
            {
                // InterpretationText passes DicomLib.VR.ST, the same member used by Impressions
                // and ResultsComments later in this group.
                get { return _InterpretationText ?? (_InterpretationText = new DicomTableItem(0x4008_010B, "Interpretation Text", "InterpretationText", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationText = null;

            /// Tag = (4008, 010C)
            public static DicomTableItem InterpretationAuthor
            {
                // Tags 010B and 010C for InterpretationText and InterpretationAuthor are
                // consecutive and are built independently of each other.
                get { return _InterpretationAuthor ?? (_InterpretationAuthor = new DicomTableItem(0x4008_010C, "Interpretation Author", "InterpretationAuthor", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationAuthor = null;

            /// Tag = (4008, 0111)
            public static DicomTableItem InterpretationApproverSequence
            {
                // Element 0x0111 comes after 0x010C, with no entries listed for 010D to 0110 in
                // this file.
                get { return _InterpretationApproverSequence ?? (_InterpretationApproverSequence = new DicomTableItem(0x4008_0111, "Interpretation Approver Sequence", "InterpretationApproverSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationApproverSequence = null;

            /// Tag = (4008, 0112)
            public static DicomTableItem InterpretationApprovalDate
            {
                // The approval date and time at elements 0112 and 0113 pass DicomLib.VR.DA and
                // DicomLib.VR.TM, following the recorded and transcription pairs earlier in the
                // group.
                get { return _InterpretationApprovalDate ?? (_InterpretationApprovalDate = new DicomTableItem(0x4008_0112, "Interpretation Approval Date", "InterpretationApprovalDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationApprovalDate = null;

            /// Tag = (4008, 0113)
            public static DicomTableItem InterpretationApprovalTime
            {
                // A first read here does not build the neighbouring InterpretationApprovalDate
                // item; each property touches only its own field.
                get { return _InterpretationApprovalTime ?? (_InterpretationApprovalTime = new DicomTableItem(0x4008_0113, "Interpretation Approval Time", "InterpretationApprovalTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationApprovalTime = null;

            /// Tag = (4008, 0114)
            public static DicomTableItem PhysicianApprovingInterpretation
            {
                // PhysicianApprovingInterpretation passes DicomLib.VR.PN with counts 1 and 1, like
                // the other name-bearing entries in group 4008.
                get { return _PhysicianApprovingInterpretation ?? (_PhysicianApprovingInterpretation = new DicomTableItem(0x4008_0114, "Physician Approving Interpretation", "PhysicianApprovingInterpretation", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _PhysicianApprovingInterpretation = null;

            /// Tag = (4008, 0115)
            public static DicomTableItem InterpretationDiagnosisDescription
            {
                // InterpretationDiagnosisDescription passes DicomLib.VR.LT, the same member as
                // TextComments and Arbitrary in group 4000.
                get { return _InterpretationDiagnosisDescription ?? (_InterpretationDiagnosisDescription = new DicomTableItem(0x4008_0115, "Interpretation Diagnosis Description", "InterpretationDiagnosisDescription", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationDiagnosisDescription = null;

            /// Tag = (4008, 0117)
            public static DicomTableItem InterpretationDiagnosisCodeSequence
            {
                // Element 0116 is skipped, so 0x4008_0117 follows 0x4008_0115 with a step of 2 in
                // packed value.
                get { return _InterpretationDiagnosisCodeSequence ?? (_InterpretationDiagnosisCodeSequence = new DicomTableItem(0x4008_0117, "Interpretation Diagnosis Code Sequence", "InterpretationDiagnosisCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationDiagnosisCodeSequence = null;

            /// Tag = (4008, 0118)
            public static DicomTableItem ResultsDistributionListSequence
            {
                // ResultsDistributionListSequence passes DicomLib.VR.SQ. The entries at 0119 and
                // 011A that follow it are ordinary entries with counts 1 and 1.
                get { return _ResultsDistributionListSequence ?? (_ResultsDistributionListSequence = new DicomTableItem(0x4008_0118, "Results Distribution List Sequence", "ResultsDistributionListSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ResultsDistributionListSequence = null;

            /// Tag = (4008, 0119)
            public static DicomTableItem DistributionName
            {
                // DistributionName passes DicomLib.VR.PN, and the entry after it passes
                // DicomLib.VR.LO, so consecutive tags inside one sequence can use different VR
                // members.
                get { return _DistributionName ?? (_DistributionName = new DicomTableItem(0x4008_0119, "Distribution Name", "DistributionName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _DistributionName = null;

            /// Tag = (4008, 011A)
            public static DicomTableItem DistributionAddress
            {
                // The keyword DistributionAddress is the display name "Distribution Address" with
                // the space removed.
                get { return _DistributionAddress ?? (_DistributionAddress = new DicomTableItem(0x4008_011A, "Distribution Address", "DistributionAddress", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _DistributionAddress = null;

            /// Tag = (4008, 0200)
            public static DicomTableItem InterpretationID
            {
                // InterpretationID and InterpretationIDIssuer at 0200 and 0202 mirror the
                // ResultsID/ResultsIDIssuer pair, using DicomLib.VR.SH and DicomLib.VR.LO in the
                // same order.
                get { return _InterpretationID ?? (_InterpretationID = new DicomTableItem(0x4008_0200, "Interpretation ID", "InterpretationID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationID = null;

            /// Tag = (4008, 0202)
            public static DicomTableItem InterpretationIDIssuer
            {
                get { return _InterpretationIDIssuer ?? (_InterpretationIDIssuer = new DicomTableItem(0x4008_0202, "Interpretation ID Issuer", "InterpretationIDIssuer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationIDIssuer = null;

            /// Tag = (4008, 0210)
            public static DicomTableItem InterpretationTypeID
            {
                // InterpretationTypeID and InterpretationStatusID both pass DicomLib.VR.CS, even
                // though their names end in ID like the SH entries above.
                get { return _InterpretationTypeID ?? (_InterpretationTypeID = new DicomTableItem(0x4008_0210, "Interpretation Type ID", "InterpretationTypeID", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationTypeID = null;

            /// Tag = (4008, 0212)
            public static DicomTableItem InterpretationStatusID
            {
                get { return _InterpretationStatusID ?? (_InterpretationStatusID = new DicomTableItem(0x4008_0212, "Interpretation Status ID", "InterpretationStatusID", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _InterpretationStatusID = null;

            /// Tag = (4008, 0300)
            public static DicomTableItem Impressions
            {
                // The single-word name Impressions is used unchanged as both display name and
                // keyword, like Arbitrary, Mass and Density.
                get { return _Impressions ?? (_Impressions = new DicomTableItem(0x4008_0300, "Impressions", "Impressions", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _Impressions = null;

            /// Tag = (4008, 4000)
            public static DicomTableItem ResultsComments
            {
                // 0x4008_4000 is the highest tag in group 4008. Its packed value, 16392 × 65536 +
                // 16384 = 1,074,282,496, is still below any tag in group 4010.
                get { return _ResultsComments ?? (_ResultsComments = new DicomTableItem(0x4008_4000, "Results Comments", "ResultsComments", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ResultsComments = null;

            /// Tag = (4010, 0001)
            public static DicomTableItem LowEnergyDetectors
            {
                // Group 4010 starts here: 0x4010 is 16400, so 0x4010_0001 packs to 16400 × 65536 +
                // 1 = 1,074,790,401.
                get { return _LowEnergyDetectors ?? (_LowEnergyDetectors = new DicomTableItem(0x4010_0001, "Low Energy Detectors", "LowEnergyDetectors", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _LowEnergyDetectors = null;

            /// Tag = (4010, 0002)
            public static DicomTableItem HighEnergyDetectors
            {
                // LowEnergyDetectors and HighEnergyDetectors differ only in element (0001 and
                // 0002) and in their strings. Both pass DicomLib.VR.CS.
                get { return _HighEnergyDetectors ?? (_HighEnergyDetectors = new DicomTableItem(0x4010_0002, "High Energy Detectors", "HighEnergyDetectors", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _HighEnergyDetectors = null;

            /// Tag = (4010, 0004)
            public static DicomTableItem DetectorGeometrySequence
            {
                // The jump from element 0x0004 to 0x1001 at the next entry keeps ascending order,
                // because both share group 4010 and 0x1001 is larger.
                get { return _DetectorGeometrySequence ?? (_DetectorGeometrySequence = new DicomTableItem(0x4010_0004, "Detector Geometry Sequence", "DetectorGeometrySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _DetectorGeometrySequence = null;

            /// Tag = (4010, 1001)
            public static DicomTableItem ThreatROIVoxelSequence
            {
                // Like the other sequence entries, ThreatROIVoxelSequence passes DicomLib.VR.SQ
                // with counts 1 and 1.
                get { return _ThreatROIVoxelSequence ?? (_ThreatROIVoxelSequence = new DicomTableItem(0x4010_1001, "Threat ROI Voxel Sequence", "ThreatROIVoxelSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ThreatROIVoxelSequence = null;

            /// Tag = (4010, 1004)
            public static DicomTableItem ThreatROIBase
            {
                // ThreatROIBase passes counts 3 and 3 rather than 1 and 1. The counts are not
                // derived from the VR member, so they must be copied exactly when an entry is
                // edited.
                get { return _ThreatROIBase ?? (_ThreatROIBase = new DicomTableItem(0x4010_1004, "Threat ROI Base", "ThreatROIBase", DicomLib.VR.FL, 3, 3, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ThreatROIBase = null;

            /// Tag = (4010, 1005)
            public static DicomTableItem ThreatROIExtents
            {
                // ThreatROIExtents uses the same DicomLib.VR.FL and counts 3 and 3 as
                // ThreatROIBase. The two entries differ only in tag and names.
                get { return _ThreatROIExtents ?? (_ThreatROIExtents = new DicomTableItem(0x4010_1005, "Threat ROI Extents", "ThreatROIExtents", DicomLib.VR.FL, 3, 3, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ThreatROIExtents = null;

            /// Tag = (4010, 1006)
            public static DicomTableItem ThreatROIBitmap
            {
                // The counts here are 1 and -1. This is one of only two entries in this file whose
                // second count is -1; the other is BoundingPolygon. This entry is also the only
                // one that passes DicomLib.VR.OB.
                get { return _ThreatROIBitmap ?? (_ThreatROIBitmap = new DicomTableItem(0x4010_1006, "Threat ROI Bitmap", "ThreatROIBitmap", DicomLib.VR.OB, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ThreatROIBitmap = null;

            /// Tag = (4010, 1007)
            public static DicomTableItem RouteSegmentID
            {
                // RouteSegmentID passes DicomLib.VR.SH, as do the start and end location ID
                // entries at 101E and 101F.
                get { return _RouteSegmentID ?? (_RouteSegmentID = new DicomTableItem(0x4010_1007, "Route Segment ID", "RouteSegmentID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _RouteSegmentID = null;

            /// Tag = (4010, 1008)
            public static DicomTableItem GantryType
            {
                // The element 0x1008 is 4104, so the packed value is 16400 × 65536 + 4104 =
                // 1,074,794,504.
                get { return _GantryType ?? (_GantryType = new DicomTableItem(0x4010_1008, "Gantry Type", "GantryType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _GantryType = null;

            /// Tag = (4010, 1009)
            public static DicomTableItem OOIOwnerType
            {
                // The keyword OOIOwnerType keeps the capital OOI run as written in the display
                // name, removing only the spaces.
                get { return _OOIOwnerType ?? (_OOIOwnerType = new DicomTableItem(0x4010_1009, "OOI Owner Type", "OOIOwnerType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _OOIOwnerType = null;

            /// Tag = (4010, 100A)
            public static DicomTableItem RouteSegmentSequence
            {
                // RouteSegmentSequence at 100A comes after the plain entries 1007 to 1009,
                // following tag order rather than putting the sequence first.
                get { return _RouteSegmentSequence ?? (_RouteSegmentSequence = new DicomTableItem(0x4010_100A, "Route Segment Sequence", "RouteSegmentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _RouteSegmentSequence = null;

            /// Tag = (4010, 1010)
            public static DicomTableItem PotentialThreatObjectID
            {
                // PotentialThreatObjectID is the only entry in this file that passes
                // DicomLib.VR.US.
                get { return _PotentialThreatObjectID ?? (_PotentialThreatObjectID = new DicomTableItem(0x4010_1010, "Potential Threat Object ID", "PotentialThreatObjectID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _PotentialThreatObjectID = null;

            /// Tag = (4010, 1011)
            public static DicomTableItem ThreatSequence
            {
                // ThreatSequence passes DicomLib.VR.SQ, and the next three entries at 1012 to 1014
                // have ordinary counts of 1 and 1.
                get { return _ThreatSequence ?? (_ThreatSequence = new DicomTableItem(0x4010_1011, "Threat Sequence", "ThreatSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ThreatSequence = null;

            /// Tag = (4010, 1012)
            public static DicomTableItem ThreatCategory
            {
                // ThreatCategory passes DicomLib.VR.CS, while ThreatCategoryDescription at the
                // next element passes DicomLib.VR.LT.
                get { return _ThreatCategory ?? (_ThreatCategory = new DicomTableItem(0x4010_1012, "Threat Category", "ThreatCategory", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ThreatCategory = null;

            /// Tag = (4010, 1013)
            public static DicomTableItem ThreatCategoryDescription
            {
                get { return _ThreatCategoryDescription ?? (_ThreatCategoryDescription = new DicomTableItem(0x4010_1013, "Threat Category Description", "ThreatCategoryDescription", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ThreatCategoryDescription = null;

            /// Tag = (4010, 1014)
            public static DicomTableItem ATDAbilityAssessment
            {
                // The acronym prefix ATD stays upper case in the keyword, just as it appears in
                // the display name.
                get { return _ATDAbilityAssessment ?? (_ATDAbilityAssessment = new DicomTableItem(0x4010_1014, "ATD Ability Assessment", "ATDAbilityAssessment", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ATDAbilityAssessment = null;

            /// Tag = (4010, 1015)
            public static DicomTableItem ATDAssessmentFlag
            {
                get { return _ATDAssessmentFlag ?? (_ATDAssessmentFlag = new DicomTableItem(0x4010_1015, "ATD Assessment Flag", "ATDAssessmentFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ATDAssessmentFlag = null;

            /// Tag = (4010, 1016)
            public static DicomTableItem ATDAssessmentProbability
            {
                // ATDAssessmentProbability passes DicomLib.VR.FL with counts 1 and 1. The same VR
                // member appears with counts 3 and 3 elsewhere, so the counts must be read from
                // each entry.
                get { return _ATDAssessmentProbability ?? (_ATDAssessmentProbability = new DicomTableItem(0x4010_1016, "ATD Assessment Probability", "ATDAssessmentProbability", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ATDAssessmentProbability = null;

            /// Tag = (4010, 1017)
            public static DicomTableItem Mass
            {
                // Mass passes DicomLib.VR.FL with counts 1 and 1, whereas CenterOfMass at 101B
                // passes the same member with counts 3 and 3.
                get { return _Mass ?? (_Mass = new DicomTableItem(0x4010_1017, "Mass", "Mass", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _Mass = null;

            /// Tag = (4010, 1018)
            public static DicomTableItem Density
            {
                get { return _Density ?? (_Density = new DicomTableItem(0x4010_1018, "Density", "Density", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _Density = null;

            /// Tag = (4010, 1019)
            public static DicomTableItem ZEffective
            {
                // The display name "Z Effective" has a space after the single letter, and the
                // keyword ZEffective removes it.
                get { return _ZEffective ?? (_ZEffective = new DicomTableItem(0x4010_1019, "Z Effective", "ZEffective", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _ZEffective = null;

            /// Tag = (4010, 101A)
            public static DicomTableItem BoardingPassID
            {
                // Element 0x101A is 4122. The packed value is 16400 × 65536 + 4122 =
                // 1,074,794,522.
                get { return _BoardingPassID ?? (_BoardingPassID = new DicomTableItem(0x4010_101A, "Boarding Pass ID", "BoardingPassID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _BoardingPassID = null;

            /// Tag = (4010, 101B)
            public static DicomTableItem CenterOfMass
            {
                // The display name uses a lower-case "of", while the keyword CenterOfMass
                // capitalises it. The counts 3 and 3 match ThreatROIBase and ThreatROIExtents.
                get { return _CenterOfMass ?? (_CenterOfMass = new DicomTableItem(0x4010_101B, "Center of Mass", "CenterOfMass", DicomLib.VR.FL, 3, 3, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _CenterOfMass = null;

            /// Tag = (4010, 101C)
            public static DicomTableItem CenterOfPTO
            {
                // CenterOfPTO repeats the shape of CenterOfMass: DicomLib.VR.FL, counts 3 and 3,
                // and mask None. It has its own tag and its own field.
                get { return _CenterOfPTO ?? (_CenterOfPTO = new DicomTableItem(0x4010_101C, "Center of PTO", "CenterOfPTO", DicomLib.VR.FL, 3, 3, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _CenterOfPTO = null;

            /// Tag = (4010, 101D)
            public static DicomTableItem BoundingPolygon
            {
                // BoundingPolygon passes counts 6 and -1. No other entry in this file has 6 as its
                // first count, and its second count matches the -1 of ThreatROIBitmap.
                get { return _BoundingPolygon ?? (_BoundingPolygon = new DicomTableItem(0x4010_101D, "Bounding Polygon", "BoundingPolygon", DicomLib.VR.FL, 6, -1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _BoundingPolygon = null;

            /// Tag = (4010, 101E)
            public static DicomTableItem RouteSegmentStartLocationID
            {
                // The start and end location IDs at 101E and 101F both pass DicomLib.VR.SH, and
                // each is built only on its own first read.
                get { return _RouteSegmentStartLocationID ?? (_RouteSegmentStartLocationID = new DicomTableItem(0x4010_101E, "Route Segment Start Location ID", "RouteSegmentStartLocationID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _RouteSegmentStartLocationID = null;

            /// Tag = (4010, 101F)
            public static DicomTableItem RouteSegmentEndLocationID
            {
                get { return _RouteSegmentEndLocationID ?? (_RouteSegmentEndLocationID = new DicomTableItem(0x4010_101F, "Route Segment End Location ID", "RouteSegmentEndLocationID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            private static DicomTableItem _RouteSegmentEndLocationID = null;

            /// Tag = (4010, 1020)
            public static DicomTableItem RouteSegmentLocationIDType
            {
                // 0x4010_1020 packs to 16400 × 65536 + 4128 = 1,074,794,528, the highest tag in
                // this file and the end of the ascending sequence that began at 0x300C_0002.
                get { return _RouteSegmentLocationIDType ?? (_RouteSegmentLocationIDType = new DicomTableItem(0x4010_1020, "Route Segment Location ID Type", "RouteSegmentLocationIDType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
            /// <summary>
            /// This is the last backing field. Like the others, it stays null until
            /// RouteSegmentLocationIDType is first read and then keeps the item that read built.
            /// </summary>
            private static DicomTableItem _RouteSegmentLocationIDType = null;

        }
    }
}
