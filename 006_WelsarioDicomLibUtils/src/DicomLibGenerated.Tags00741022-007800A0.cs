/*
 * Supplies lazily built DicomTableItem descriptors for DICOM attributes in groups 0x0074, 0x0076
 * and 0x0078, each exposed as a static property of the nested ItemByKeyword class and named after
 * the attribute's keyword. Each getter checks its underscore-prefixed cache field, builds the item
 * from fixed arguments on the first read, stores it, and returns the stored item on later reads.
 * The arguments are the tag number, the display name, the keyword, the VR, a pair of counts and a
 * mask flag. The properties share no state beyond their own fields, so they can be read in any
 * order. They are listed in ascending tag order, from 0x741022 up to 0x7800A0.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;



#pragma warning disable 1591

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The property name, the keyword argument and the cache field all use one spelling, so
            /// a rename has to change all three together to keep them matching.
            /// </summary>
            public static DicomTableItem BeamTaskType
            {
                // Only a getter is declared, so outside code can read the cached item but cannot
                // swap in a different one.
                get
                {
                    // The ?? operator returns the field when it is non-null; otherwise the
                    // parenthesised assignment stores the new item and also yields it as the
                    // result. The tag 0x741022 is 0x00741022 with its leading zeros dropped: group
                    // 0x0074 sits in the upper 16 bits and element 0x1022 in the lower 16.
                    return _BeamTaskType ?? (_BeamTaskType = new DicomTableItem(0x741022, "Beam Task Type", "BeamTaskType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// This is the trial form of BeamOrderIndex further down, at element 0x1024 rather than
            /// 0x1324.
            /// </summary>
            public static DicomTableItem BeamOrderIndexTrial
            {
                get
                {
                    // The value is stored as IS, an integer written as text, whereas the non-trial
                    // BeamOrderIndex at 0x741324 uses UL, a binary unsigned 32-bit value. Code
                    // that moves data between the two must convert between text and binary. The
                    // elements differ by exactly 0x300: 0x1024 + 0x300 = 0x1324.
                    return _BeamOrderIndexTrial ?? (_BeamOrderIndexTrial = new DicomTableItem(0x741024, "Beam Order Index (Trial)", "BeamOrderIndexTrial", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem AutosequenceFlag
            {
                get
                {
                    // CS marks a short code string. A flag like this carries a coded text value
                    // rather than a boolean.
                    return _AutosequenceFlag ?? (_AutosequenceFlag = new DicomTableItem(0x741025, "Autosequence Flag", "AutosequenceFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// This is the first of three adjusted table-top positions, placed on consecutive
            /// elements 0x1026, 0x1027 and 0x1028.
            /// </summary>
            public static DicomTableItem TableTopVerticalAdjustedPosition
            {
                get
                {
                    // FD with counts 1 and 1 describes exactly one 64-bit floating-point value,
                    // not text, so no parsing step applies when the value is read.
                    return _TableTopVerticalAdjustedPosition ?? (_TableTopVerticalAdjustedPosition = new DicomTableItem(0x741026, "Table Top Vertical Adjusted Position", "TableTopVerticalAdjustedPosition", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem TableTopLongitudinalAdjustedPosition
            {
                get
                {
                    // This entry has the same VR and counts as its vertical and lateral
                    // neighbours. Only the tag, name and keyword change between the three.
                    return _TableTopLongitudinalAdjustedPosition ?? (_TableTopLongitudinalAdjustedPosition = new DicomTableItem(0x741027, "Table Top Longitudinal Adjusted Position", "TableTopLongitudinalAdjustedPosition", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem TableTopLateralAdjustedPosition
            {
                get
                {
                    // At 0x741028 this ends the run of positions. The angles that follow start at
                    // 0x74102A, and element 0x1029 has no entry here.
                    return _TableTopLateralAdjustedPosition ?? (_TableTopLateralAdjustedPosition = new DicomTableItem(0x741028, "Table Top Lateral Adjusted Position", "TableTopLateralAdjustedPosition", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem PatientSupportAdjustedAngle
            {
                get
                {
                    // The four adjusted angles use hex elements 0x102A to 0x102D in turn. Each is
                    // again one FD value, with the same shape as the positions above.
                    return _PatientSupportAdjustedAngle ?? (_PatientSupportAdjustedAngle = new DicomTableItem(0x74102A, "Patient Support Adjusted Angle", "PatientSupportAdjustedAngle", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem TableTopEccentricAdjustedAngle
            {
                get
                {
                    // 0x74102B follows 0x74102A by one. The eccentric angle keeps the FD
                    // single-value layout.
                    return _TableTopEccentricAdjustedAngle ?? (_TableTopEccentricAdjustedAngle = new DicomTableItem(0x74102B, "Table Top Eccentric Adjusted Angle", "TableTopEccentricAdjustedAngle", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem TableTopPitchAdjustedAngle
            {
                get
                {
                    // Pitch takes 0x74102C. It differs from its neighbours only in tag, name and
                    // keyword.
                    return _TableTopPitchAdjustedAngle ?? (_TableTopPitchAdjustedAngle = new DicomTableItem(0x74102C, "Table Top Pitch Adjusted Angle", "TableTopPitchAdjustedAngle", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem TableTopRollAdjustedAngle
            {
                get
                {
                    // Roll closes the angle run at 0x74102D. The next entry jumps to element
                    // 0x1030.
                    return _TableTopRollAdjustedAngle ?? (_TableTopRollAdjustedAngle = new DicomTableItem(0x74102D, "Table Top Roll Adjusted Angle", "TableTopRollAdjustedAngle", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// This is the first SQ entry in the list. The sequence entries all pass counts 1 and
            /// 1, because a sequence attribute counts as a single value however many nested items
            /// it holds.
            /// </summary>
            public static DicomTableItem DeliveryVerificationImageSequence
            {
                get
                {
                    // The lazy pattern caches only the descriptor. The nested items of a sequence
                    // belong to whatever dataset uses this tag, not to this object.
                    return _DeliveryVerificationImageSequence ?? (_DeliveryVerificationImageSequence = new DicomTableItem(0x741030, "Delivery Verification Image Sequence", "DeliveryVerificationImageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem VerificationImageTiming
            {
                get
                {
                    // This is a CS code at 0x741032; the even elements from 0x1030 to 0x1038 step
                    // by two here.
                    return _VerificationImageTiming ?? (_VerificationImageTiming = new DicomTableItem(0x741032, "Verification Image Timing", "VerificationImageTiming", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem DoubleExposureFlag
            {
                get
                {
                    // The double exposure flag is a coded string like the other flags in this
                    // list, so its value is text.
                    return _DoubleExposureFlag ?? (_DoubleExposureFlag = new DicomTableItem(0x741034, "Double Exposure Flag", "DoubleExposureFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem DoubleExposureOrdering
            {
                get
                {
                    // Ordering is also CS, at 0x741036, directly before the trial meterset at
                    // 0x741038.
                    return _DoubleExposureOrdering ?? (_DoubleExposureOrdering = new DicomTableItem(0x741036, "Double Exposure Ordering", "DoubleExposureOrdering", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// This is the trial meterset, paired with DoubleExposureMeterset at 0x741338.
            /// </summary>
            public static DicomTableItem DoubleExposureMetersetTrial
            {
                get
                {
                    // DS is a decimal number stored as text, whereas the non-trial counterpart
                    // uses FD binary doubles. The elements again differ by 0x300: 0x1038 + 0x300 =
                    // 0x1338.
                    return _DoubleExposureMetersetTrial ?? (_DoubleExposureMetersetTrial = new DicomTableItem(0x741038, "Double Exposure Meterset (Trial)", "DoubleExposureMetersetTrial", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// This is the trial field delta, which keeps four values like its non-trial pair at
            /// 0x74133A.
            /// </summary>
            public static DicomTableItem DoubleExposureFieldDeltaTrial
            {
                get
                {
                    // Counts 4 and 4 require exactly four decimal strings, no more and no fewer.
                    // The non-trial form at 0x74133A keeps the same count of four but switches to
                    // FD.
                    return _DoubleExposureFieldDeltaTrial ?? (_DoubleExposureFieldDeltaTrial = new DicomTableItem(0x74103A, "Double Exposure Field Delta (Trial)", "DoubleExposureFieldDeltaTrial", DicomLib.VR.DS, 4, 4, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem RelatedReferenceRTImageSequence
            {
                get
                {
                    // This is an SQ at 0x741040. The verification sequences that follow climb in
                    // steps of two up to 0x74104E.
                    return _RelatedReferenceRTImageSequence ?? (_RelatedReferenceRTImageSequence = new DicomTableItem(0x741040, "Related Reference RT Image Sequence", "RelatedReferenceRTImageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem GeneralMachineVerificationSequence
            {
                get
                {
                    // The general machine verification sequence at 0x741042 comes before the
                    // conventional and ion variants.
                    return _GeneralMachineVerificationSequence ?? (_GeneralMachineVerificationSequence = new DicomTableItem(0x741042, "General Machine Verification Sequence", "GeneralMachineVerificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ConventionalMachineVerificationSequence
            {
                get
                {
                    // The conventional variant at 0x741044 and the ion variant at 0x741046 form a
                    // pair. The control-point pair at 0x74104C and 0x74104E repeats the same
                    // split.
                    return _ConventionalMachineVerificationSequence ?? (_ConventionalMachineVerificationSequence = new DicomTableItem(0x741044, "Conventional Machine Verification Sequence", "ConventionalMachineVerificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem IonMachineVerificationSequence
            {
                get
                {
                    // This has the same shape as the conventional entry above; only the element
                    // number and the words differ.
                    return _IonMachineVerificationSequence ?? (_IonMachineVerificationSequence = new DicomTableItem(0x741046, "Ion Machine Verification Sequence", "IonMachineVerificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem FailedAttributesSequence
            {
                get
                {
                    // Failed attributes at 0x741048 and overridden attributes at 0x74104A are
                    // adjacent SQ entries with identical counts.
                    return _FailedAttributesSequence ?? (_FailedAttributesSequence = new DicomTableItem(0x741048, "Failed Attributes Sequence", "FailedAttributesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem OverriddenAttributesSequence
            {
                get
                {
                    // This is an SQ with counts 1 and 1 like every other sequence in the list.
                    return _OverriddenAttributesSequence ?? (_OverriddenAttributesSequence = new DicomTableItem(0x74104A, "Overridden Attributes Sequence", "OverriddenAttributesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ConventionalControlPointVerificationSequence
            {
                get
                {
                    // This is the conventional control-point variant at 0x74104C, matching the
                    // machine-level conventional entry at 0x741044.
                    return _ConventionalControlPointVerificationSequence ?? (_ConventionalControlPointVerificationSequence = new DicomTableItem(0x74104C, "Conventional Control Point Verification Sequence", "ConventionalControlPointVerificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem IonControlPointVerificationSequence
            {
                get
                {
                    // The ion control-point variant at 0x74104E is the last of the verification
                    // run before the attribute-occurrence entries.
                    return _IonControlPointVerificationSequence ?? (_IonControlPointVerificationSequence = new DicomTableItem(0x74104E, "Ion Control Point Verification Sequence", "IonControlPointVerificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// This opens the attribute-occurrence entries, which occupy elements 0x1050 through
            /// 0x1057.
            /// </summary>
            public static DicomTableItem AttributeOccurrenceSequence
            {
                get
                {
                    // This is the sequence at 0x741050. The pointer, selector, private creator and
                    // pointer-item entries follow it in tag order.
                    return _AttributeOccurrenceSequence ?? (_AttributeOccurrenceSequence = new DicomTableItem(0x741050, "Attribute Occurrence Sequence", "AttributeOccurrenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem AttributeOccurrencePointer
            {
                get
                {
                    // AT is the VR whose value is itself a tag, a group and an element of 16 bits
                    // each. A reader of this attribute therefore gets another tag number back, not
                    // text or a measurement.
                    return _AttributeOccurrencePointer ?? (_AttributeOccurrencePointer = new DicomTableItem(0x741052, "Attribute Occurrence Pointer", "AttributeOccurrencePointer", DicomLib.VR.AT, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem AttributeItemSelector
            {
                get
                {
                    // UL gives one unsigned 32-bit integer, so selector values cannot be negative.
                    return _AttributeItemSelector ?? (_AttributeItemSelector = new DicomTableItem(0x741054, "Attribute Item Selector", "AttributeItemSelector", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem AttributeOccurrencePrivateCreator
            {
                get
                {
                    // LO is a long string VR. The private creator is text, even though its
                    // neighbours hold a tag and an integer.
                    return _AttributeOccurrencePrivateCreator ?? (_AttributeOccurrencePrivateCreator = new DicomTableItem(0x741056, "Attribute Occurrence Private Creator", "AttributeOccurrencePrivateCreator", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// This is the only entry in the list whose two counts differ.
            /// </summary>
            public static DicomTableItem SelectorSequencePointerItems
            {
                get
                {
                    // The counts are 1 and -1, so any caller that compares a value count against
                    // this pair must handle a negative second number rather than treat it as a
                    // plain maximum. The IS VR means each value is an integer written as text. Odd
                    // element 0x1057 follows even element 0x1056 directly.
                    return _SelectorSequencePointerItems ?? (_SelectorSequencePointerItems = new DicomTableItem(0x741057, "Selector Sequence Pointer Items", "SelectorSequencePointerItems", DicomLib.VR.IS, 1, -1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// The tag jumps from 0x741057 to 0x741200, opening the procedure-step entries.
            /// </summary>
            public static DicomTableItem ScheduledProcedureStepPriority
            {
                get
                {
                    // The priority is a CS code, so it is text, not a number that could be
                    // compared by size.
                    return _ScheduledProcedureStepPriority ?? (_ScheduledProcedureStepPriority = new DicomTableItem(0x741200, "Scheduled Procedure Step Priority", "ScheduledProcedureStepPriority", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem WorklistLabel
            {
                get
                {
                    // Worklist label and procedure step label, at 0x741202 and 0x741204, both use
                    // LO.
                    return _WorklistLabel ?? (_WorklistLabel = new DicomTableItem(0x741202, "Worklist Label", "WorklistLabel", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ProcedureStepLabel
            {
                get
                {
                    // This has the same shape as the worklist label. Only the tag, name and
                    // keyword differ.
                    return _ProcedureStepLabel ?? (_ProcedureStepLabel = new DicomTableItem(0x741204, "Procedure Step Label", "ProcedureStepLabel", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ScheduledProcessingParametersSequence
            {
                get
                {
                    // The scheduled parameters at 0x741210 and the performed parameters at
                    // 0x741212 are paired SQ entries.
                    return _ScheduledProcessingParametersSequence ?? (_ScheduledProcessingParametersSequence = new DicomTableItem(0x741210, "Scheduled Processing Parameters Sequence", "ScheduledProcessingParametersSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem PerformedProcessingParametersSequence
            {
                get
                {
                    // The performed parameters sequence mirrors the scheduled one two elements
                    // earlier.
                    return _PerformedProcessingParametersSequence ?? (_PerformedProcessingParametersSequence = new DicomTableItem(0x741212, "Performed Processing Parameters Sequence", "PerformedProcessingParametersSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem UnifiedProcedureStepPerformedProcedureSequence
            {
                get
                {
                    // This is the longest keyword in the group; the display name is the same words
                    // with spaces added.
                    return _UnifiedProcedureStepPerformedProcedureSequence ?? (_UnifiedProcedureStepPerformedProcedureSequence = new DicomTableItem(0x741216, "Unified Procedure Step Performed Procedure Sequence", "UnifiedProcedureStepPerformedProcedureSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem RelatedProcedureStepSequence
            {
                get
                {
                    // This is the related procedure step sequence at 0x741220. The relationship
                    // type at 0x741222 is described as text rather than as a code.
                    return _RelatedProcedureStepSequence ?? (_RelatedProcedureStepSequence = new DicomTableItem(0x741220, "Related Procedure Step Sequence", "RelatedProcedureStepSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ProcedureStepRelationshipType
            {
                get
                {
                    // LO here, not CS, so the relationship type is free text up to LO's length
                    // rather than a fixed code.
                    return _ProcedureStepRelationshipType ?? (_ProcedureStepRelationshipType = new DicomTableItem(0x741222, "Procedure Step Relationship Type", "ProcedureStepRelationshipType", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ReplacedProcedureStepSequence
            {
                get
                {
                    // The replaced procedure step sequence is an SQ at 0x741224.
                    return _ReplacedProcedureStepSequence ?? (_ReplacedProcedureStepSequence = new DicomTableItem(0x741224, "Replaced Procedure Step Sequence", "ReplacedProcedureStepSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem DeletionLock
            {
                get
                {
                    // The deletion lock is an LO string, not a flag or a code, despite its name.
                    return _DeletionLock ?? (_DeletionLock = new DicomTableItem(0x741230, "Deletion Lock", "DeletionLock", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ReceivingAE
            {
                get
                {
                    // AE is the application entity title VR. Receiving and requesting AE take
                    // 0x741234 and 0x741236.
                    return _ReceivingAE ?? (_ReceivingAE = new DicomTableItem(0x741234, "Receiving AE", "ReceivingAE", DicomLib.VR.AE, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem RequestingAE
            {
                get
                {
                    // This is the same VR and counts as ReceivingAE; only the tag, name and
                    // keyword change.
                    return _RequestingAE ?? (_RequestingAE = new DicomTableItem(0x741236, "Requesting AE", "RequestingAE", DicomLib.VR.AE, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// The display name writes "for" in lower case while the keyword capitalises it. The
            /// two strings are passed separately, so neither is derived from the other.
            /// </summary>
            public static DicomTableItem ReasonForCancellation
            {
                get
                {
                    // LT is long text, which allows a longer value than LO or ST, for a free-form
                    // reason.
                    return _ReasonForCancellation ?? (_ReasonForCancellation = new DicomTableItem(0x741238, "Reason for Cancellation", "ReasonForCancellation", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem SCPStatus
            {
                get
                {
                    // The acronym stays upper case in both the keyword and the property name.
                    return _SCPStatus ?? (_SCPStatus = new DicomTableItem(0x741242, "SCP Status", "SCPStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem SubscriptionListStatus
            {
                get
                {
                    // Subscription list status at 0x741244 and unified list status at 0x741246 are
                    // consecutive CS codes.
                    return _SubscriptionListStatus ?? (_SubscriptionListStatus = new DicomTableItem(0x741244, "Subscription List Status", "SubscriptionListStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem UnifiedProcedureStepListStatus
            {
                get
                {
                    // This is the last procedure-step status entry. The next tag jumps to
                    // 0x741324.
                    return _UnifiedProcedureStepListStatus ?? (_UnifiedProcedureStepListStatus = new DicomTableItem(0x741246, "Unified Procedure Step List Status", "UnifiedProcedureStepListStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// This is the non-trial beam order index, the counterpart of BeamOrderIndexTrial at
            /// 0x741024.
            /// </summary>
            public static DicomTableItem BeamOrderIndex
            {
                get
                {
                    // UL holds one unsigned 32-bit integer in binary form, not the IS text used by
                    // the trial form.
                    return _BeamOrderIndex ?? (_BeamOrderIndex = new DicomTableItem(0x741324, "Beam Order Index", "BeamOrderIndex", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem DoubleExposureMeterset
            {
                get
                {
                    // FD here against DS in the trial form at 0x741038 means one binary double
                    // instead of a decimal string.
                    return _DoubleExposureMeterset ?? (_DoubleExposureMeterset = new DicomTableItem(0x741338, "Double Exposure Meterset", "DoubleExposureMeterset", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem DoubleExposureFieldDelta
            {
                get
                {
                    // This keeps the four-value count of the trial form at 0x74103A but holds FD
                    // doubles instead of DS strings. The tag follows from 0x103A + 0x300 = 0x133A.
                    return _DoubleExposureFieldDelta ?? (_DoubleExposureFieldDelta = new DicomTableItem(0x74133A, "Double Exposure Field Delta", "DoubleExposureFieldDelta", DicomLib.VR.FD, 4, 4, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// Group 0x0076 starts here with element 0x0001, which is written as 0x760001.
            /// </summary>
            public static DicomTableItem ImplantAssemblyTemplateName
            {
                get
                {
                    // LO text with counts 1 and 1. Name, issuer and version at 0x760001, 0x760003
                    // and 0x760006 all use this shape.
                    return _ImplantAssemblyTemplateName ?? (_ImplantAssemblyTemplateName = new DicomTableItem(0x760001, "Implant Assembly Template Name", "ImplantAssemblyTemplateName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantAssemblyTemplateIssuer
            {
                get
                {
                    // The issuer at 0x760003 uses the same VR and counts as the name before it.
                    return _ImplantAssemblyTemplateIssuer ?? (_ImplantAssemblyTemplateIssuer = new DicomTableItem(0x760003, "Implant Assembly Template Issuer", "ImplantAssemblyTemplateIssuer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantAssemblyTemplateVersion
            {
                get
                {
                    // The version is LO text, so a value such as "2" is stored and compared as a
                    // string, not as a number.
                    return _ImplantAssemblyTemplateVersion ?? (_ImplantAssemblyTemplateVersion = new DicomTableItem(0x760006, "Implant Assembly Template Version", "ImplantAssemblyTemplateVersion", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ReplacedImplantAssemblyTemplateSequence
            {
                get
                {
                    // The replaced template sequence at 0x760008 is the first SQ in group 0x0076.
                    return _ReplacedImplantAssemblyTemplateSequence ?? (_ReplacedImplantAssemblyTemplateSequence = new DicomTableItem(0x760008, "Replaced Implant Assembly Template Sequence", "ReplacedImplantAssemblyTemplateSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantAssemblyTemplateType
            {
                get
                {
                    // This CS entry at 0x76000A sits between the replaced and original sequences.
                    return _ImplantAssemblyTemplateType ?? (_ImplantAssemblyTemplateType = new DicomTableItem(0x76000A, "Implant Assembly Template Type", "ImplantAssemblyTemplateType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem OriginalImplantAssemblyTemplateSequence
            {
                get
                {
                    // The original and derivation sequences take 0x76000C and 0x76000E, continuing
                    // the even steps.
                    return _OriginalImplantAssemblyTemplateSequence ?? (_OriginalImplantAssemblyTemplateSequence = new DicomTableItem(0x76000C, "Original Implant Assembly Template Sequence", "OriginalImplantAssemblyTemplateSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem DerivationImplantAssemblyTemplateSequence
            {
                get
                {
                    // The derivation sequence has the same shape as the original sequence two
                    // elements before it.
                    return _DerivationImplantAssemblyTemplateSequence ?? (_DerivationImplantAssemblyTemplateSequence = new DicomTableItem(0x76000E, "Derivation Implant Assembly Template Sequence", "DerivationImplantAssemblyTemplateSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantAssemblyTemplateTargetAnatomySequence
            {
                get
                {
                    // At 0x760010 this target anatomy sequence corresponds to the one in group
                    // 0x0078 at 0x780028.
                    return _ImplantAssemblyTemplateTargetAnatomySequence ?? (_ImplantAssemblyTemplateTargetAnatomySequence = new DicomTableItem(0x760010, "Implant Assembly Template Target Anatomy Sequence", "ImplantAssemblyTemplateTargetAnatomySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ProcedureTypeCodeSequence
            {
                get
                {
                    // The tag jumps to 0x760020 for the procedure type codes.
                    return _ProcedureTypeCodeSequence ?? (_ProcedureTypeCodeSequence = new DicomTableItem(0x760020, "Procedure Type Code Sequence", "ProcedureTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem SurgicalTechnique
            {
                get
                {
                    // The surgical technique is a single LO string, with no coded sequence of its
                    // own.
                    return _SurgicalTechnique ?? (_SurgicalTechnique = new DicomTableItem(0x760030, "Surgical Technique", "SurgicalTechnique", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ComponentTypesSequence
            {
                get
                {
                    // Component types at 0x760032 and component type codes at 0x760034 are
                    // adjacent sequences.
                    return _ComponentTypesSequence ?? (_ComponentTypesSequence = new DicomTableItem(0x760032, "Component Types Sequence", "ComponentTypesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ComponentTypeCodeSequence
            {
                get
                {
                    // This has the same shape as the preceding sequence; only the tag, name and
                    // keyword differ.
                    return _ComponentTypeCodeSequence ?? (_ComponentTypeCodeSequence = new DicomTableItem(0x760034, "Component Type Code Sequence", "ComponentTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ExclusiveComponentType
            {
                get
                {
                    // The exclusive and mandatory component types, at 0x760036 and 0x760038, are
                    // both CS codes.
                    return _ExclusiveComponentType ?? (_ExclusiveComponentType = new DicomTableItem(0x760036, "Exclusive Component Type", "ExclusiveComponentType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem MandatoryComponentType
            {
                get
                {
                    // This is CS like the exclusive type above, so both values are coded text
                    // rather than booleans.
                    return _MandatoryComponentType ?? (_MandatoryComponentType = new DicomTableItem(0x760038, "Mandatory Component Type", "MandatoryComponentType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ComponentSequence
            {
                get
                {
                    // The component sequence is an SQ at 0x760040.
                    return _ComponentSequence ?? (_ComponentSequence = new DicomTableItem(0x760040, "Component Sequence", "ComponentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ComponentID
            {
                get
                {
                    // US is one unsigned 16-bit integer, so the ID ranges from 0 to 65535. The
                    // referenced IDs below also use US, which keeps IDs comparable as the same
                    // type.
                    return _ComponentID ?? (_ComponentID = new DicomTableItem(0x760055, "Component ID", "ComponentID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ComponentAssemblySequence
            {
                get
                {
                    // The assembly sequence at 0x760060 comes before the referenced IDs, which
                    // step by 0x10.
                    return _ComponentAssemblySequence ?? (_ComponentAssemblySequence = new DicomTableItem(0x760060, "Component Assembly Sequence", "ComponentAssemblySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem Component1ReferencedID
            {
                get
                {
                    // Component 1 takes elements 0x70, 0x80 and 0x90 in steps of 0x10, while
                    // Component 2 repeats the pattern at 0xA0, 0xB0 and 0xC0.
                    return _Component1ReferencedID ?? (_Component1ReferencedID = new DicomTableItem(0x760070, "Component 1 Referenced ID", "Component1ReferencedID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem Component1ReferencedMatingFeatureSetID
            {
                get
                {
                    // This is US again, one 16-bit unsigned value naming a feature set.
                    return _Component1ReferencedMatingFeatureSetID ?? (_Component1ReferencedMatingFeatureSetID = new DicomTableItem(0x760080, "Component 1 Referenced Mating Feature Set ID", "Component1ReferencedMatingFeatureSetID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem Component1ReferencedMatingFeatureID
            {
                get
                {
                    // This is the last Component 1 entry at 0x760090. Component 2 follows 0x10
                    // higher at 0x7600A0.
                    return _Component1ReferencedMatingFeatureID ?? (_Component1ReferencedMatingFeatureID = new DicomTableItem(0x760090, "Component 1 Referenced Mating Feature ID", "Component1ReferencedMatingFeatureID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem Component2ReferencedID
            {
                get
                {
                    // These are the same three US shapes as Component 1, each offset by 0x30: 0x70
                    // + 0x30 = 0xA0.
                    return _Component2ReferencedID ?? (_Component2ReferencedID = new DicomTableItem(0x7600A0, "Component 2 Referenced ID", "Component2ReferencedID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem Component2ReferencedMatingFeatureSetID
            {
                get
                {
                    // 0x760080 + 0x30 = 0x7600B0, the feature set ID for Component 2.
                    return _Component2ReferencedMatingFeatureSetID ?? (_Component2ReferencedMatingFeatureSetID = new DicomTableItem(0x7600B0, "Component 2 Referenced Mating Feature Set ID", "Component2ReferencedMatingFeatureSetID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem Component2ReferencedMatingFeatureID
            {
                get
                {
                    // 0x760090 + 0x30 = 0x7600C0, which closes group 0x0076.
                    return _Component2ReferencedMatingFeatureID ?? (_Component2ReferencedMatingFeatureID = new DicomTableItem(0x7600C0, "Component 2 Referenced Mating Feature ID", "Component2ReferencedMatingFeatureID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// Group 0x0078 begins at element 0x0001 with the group name.
            /// </summary>
            public static DicomTableItem ImplantTemplateGroupName
            {
                get
                {
                    // LO text, the same as the assembly template name in group 0x0076.
                    return _ImplantTemplateGroupName ?? (_ImplantTemplateGroupName = new DicomTableItem(0x780001, "Implant Template Group Name", "ImplantTemplateGroupName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantTemplateGroupDescription
            {
                get
                {
                    // ST is short text, used here for a description rather than the LO used for
                    // the name.
                    return _ImplantTemplateGroupDescription ?? (_ImplantTemplateGroupDescription = new DicomTableItem(0x780010, "Implant Template Group Description", "ImplantTemplateGroupDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantTemplateGroupIssuer
            {
                get
                {
                    // The issuer and version at 0x780020 and 0x780024 use LO like their group
                    // 0x0076 counterparts.
                    return _ImplantTemplateGroupIssuer ?? (_ImplantTemplateGroupIssuer = new DicomTableItem(0x780020, "Implant Template Group Issuer", "ImplantTemplateGroupIssuer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantTemplateGroupVersion
            {
                get
                {
                    // The version is again stored as a text string, not a number.
                    return _ImplantTemplateGroupVersion ?? (_ImplantTemplateGroupVersion = new DicomTableItem(0x780024, "Implant Template Group Version", "ImplantTemplateGroupVersion", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ReplacedImplantTemplateGroupSequence
            {
                get
                {
                    // The replaced group sequence at 0x780026 mirrors the replaced assembly
                    // template sequence in group 0x0076.
                    return _ReplacedImplantTemplateGroupSequence ?? (_ReplacedImplantTemplateGroupSequence = new DicomTableItem(0x780026, "Replaced Implant Template Group Sequence", "ReplacedImplantTemplateGroupSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantTemplateGroupTargetAnatomySequence
            {
                get
                {
                    // The target anatomy at 0x780028 corresponds to 0x760010 in the previous
                    // group.
                    return _ImplantTemplateGroupTargetAnatomySequence ?? (_ImplantTemplateGroupTargetAnatomySequence = new DicomTableItem(0x780028, "Implant Template Group Target Anatomy Sequence", "ImplantTemplateGroupTargetAnatomySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantTemplateGroupMembersSequence
            {
                get
                {
                    // The members sequence at 0x78002A precedes the member ID at 0x78002E.
                    return _ImplantTemplateGroupMembersSequence ?? (_ImplantTemplateGroupMembersSequence = new DicomTableItem(0x78002A, "Implant Template Group Members Sequence", "ImplantTemplateGroupMembersSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantTemplateGroupMemberID
            {
                get
                {
                    // The member ID is US, one 16-bit unsigned integer like the component IDs.
                    return _ImplantTemplateGroupMemberID ?? (_ImplantTemplateGroupMemberID = new DicomTableItem(0x78002E, "Implant Template Group Member ID", "ImplantTemplateGroupMemberID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            /// <summary>
            /// A C# identifier cannot begin with a digit, so the keyword and property spell out
            /// "ThreeD" while the display name keeps "3D".
            /// </summary>
            public static DicomTableItem ThreeDImplantTemplateGroupMemberMatchingPoint
            {
                get
                {
                    // Counts 3 and 3 mean exactly three FD values, one per coordinate of the
                    // point.
                    return _ThreeDImplantTemplateGroupMemberMatchingPoint ?? (_ThreeDImplantTemplateGroupMemberMatchingPoint = new DicomTableItem(0x780050, "3D Implant Template Group Member Matching Point", "ThreeDImplantTemplateGroupMemberMatchingPoint", DicomLib.VR.FD, 3, 3, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ThreeDImplantTemplateGroupMemberMatchingAxes
            {
                get
                {
                    // Counts 9 and 9 equal 3 × 3, the square of the three-value point count above.
                    return _ThreeDImplantTemplateGroupMemberMatchingAxes ?? (_ThreeDImplantTemplateGroupMemberMatchingAxes = new DicomTableItem(0x780060, "3D Implant Template Group Member Matching Axes", "ThreeDImplantTemplateGroupMemberMatchingAxes", DicomLib.VR.FD, 9, 9, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem ImplantTemplateGroupMemberMatching2DCoordinatesSequence
            {
                get
                {
                    // Here "2D" sits inside the keyword rather than at its start, so it stays as
                    // digits and needs no spelled-out form.
                    return _ImplantTemplateGroupMemberMatching2DCoordinatesSequence ?? (_ImplantTemplateGroupMemberMatching2DCoordinatesSequence = new DicomTableItem(0x780070, "Implant Template Group Member Matching 2D Coordinates Sequence", "ImplantTemplateGroupMemberMatching2DCoordinatesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem TwoDImplantTemplateGroupMemberMatchingPoint
            {
                get
                {
                    // This point has two FD values, and its keyword again spells out the leading
                    // "2D" as "TwoD".
                    return _TwoDImplantTemplateGroupMemberMatchingPoint ?? (_TwoDImplantTemplateGroupMemberMatchingPoint = new DicomTableItem(0x780090, "2D Implant Template Group Member Matching Point", "TwoDImplantTemplateGroupMemberMatchingPoint", DicomLib.VR.FD, 2, 2, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }

            public static DicomTableItem TwoDImplantTemplateGroupMemberMatchingAxes
            {
                get
                {
                    // Counts 4 and 4 equal 2 × 2, the square of the two-value point count. At
                    // 0x7800A0 this is the highest tag in the list.
                    return _TwoDImplantTemplateGroupMemberMatchingAxes ?? (_TwoDImplantTemplateGroupMemberMatchingAxes = new DicomTableItem(0x7800A0, "2D Implant Template Group Member Matching Axes", "TwoDImplantTemplateGroupMemberMatchingAxes", DicomLib.VR.FD, 4, 4, DicomTableItem.TagMaskEnum.NotMasked));
                }
            }
        }
    }
}
