/*
 * Provides a lazily built set of DICOM data element descriptors for tags from (0008,1130) through
 * (0010,0022), each exposed as a static get-only property of the nested ItemByKeyword class. Each
 * property reads its own private static field. On the first call it builds a DicomTableItem and
 * stores it there, so later calls return that same object. Each descriptor gets the 32-bit tag, a
 * display name, a keyword spelled exactly like the property name, a value representation from the
 * aliased VR enum, two integers and the NotMasked setting. No property reads another, so they can
 * be used in any order and none needs setup first.
 */
using Welsario.Dicom.Lib;
using System;
using System.Collections.Generic;

namespace Welsario.Dicom.Lib.Utils
{
    using VR = DicomLib.VR;

    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            #region private fields

            /// <summary>
            /// Holds one backing field for each public property below, all declared in a single
            /// statement. Static reference fields start out null, and each getter tests that null
            /// to decide whether it still has to build its descriptor. The blank lines split the
            /// list into runs: group 0008 elements 1130 to 1250, then 2110 to 3001, then 3010 to
            /// 9460, and finally the four group 0010 entries. A new property needs a matching field
            /// added here, or its getter will not compile.
            /// </summary>
            static private DicomTableItem
                _ReferencedOverlaySequence,
                _ReferencedStereometricInstanceSequence,
                _ReferencedWaveformSequence,
                _ReferencedImageSequence,
                _ReferencedCurveSequence,
                _ReferencedInstanceSequence,
                _ReferencedRealWorldValueMappingInstanceSequence,
                _ReferencedSOPClassUID,
                _ReferencedSOPInstanceUID,
                _SOPClassesSupported,
                _ReferencedFrameNumber,
                _SimpleFrameList,
                _CalculatedFrameList,
                _TimeRange,
                _FrameExtractionSequence,
                _MultiFrameSourceSOPInstanceUID,
                _RetrieveURL,
                _TransactionUID,
                _WarningReason,
                _FailureReason,
                _FailedSOPSequence,
                _ReferencedSOPSequence,
                _StudiesContainingOtherReferencedInstancesSequence,
                _RelatedSeriesSequence,

                _LossyImageCompressionRetired,
                _DerivationDescription,
                _SourceImageSequence,
                _StageName,
                _StageNumber,
                _NumberOfStages,
                _ViewName,
                _ViewNumber,
                _NumberOfEventTimers,
                _NumberOfViewsInStage,
                _EventElapsedTimes,
                _EventTimerNames,
                _EventTimerSequence,
                _EventTimeOffset,
                _EventCodeSequence,
                _StartTrim,
                _StopTrim,
                _RecommendedDisplayFrameRate,
                _TransducerPosition,
                _TransducerOrientation,
                _AnatomicStructure,
                _AnatomicRegionSequence,
                _AnatomicRegionModifierSequence,
                _PrimaryAnatomicStructureSequence,
                _AnatomicStructureSpaceOrRegionSequence,
                _PrimaryAnatomicStructureModifierSequence,
                _TransducerPositionSequence,
                _TransducerPositionModifierSequence,
                _TransducerOrientationSequence,
                _TransducerOrientationModifierSequence,
                _AnatomicStructureSpaceOrRegionCodeSequenceTrial,
                _AnatomicPortalOfEntranceCodeSequenceTrial,
                _AnatomicApproachDirectionCodeSequenceTrial,
                _AnatomicPerspectiveDescriptionTrial,
                _AnatomicPerspectiveCodeSequenceTrial,
                _AnatomicLocationOfExaminingInstrumentDescriptionTrial,
                _AnatomicLocationOfExaminingInstrumentCodeSequenceTrial,
                _AnatomicStructureSpaceOrRegionModifierCodeSequenceTrial,
                _OnAxisBackgroundAnatomicStructureCodeSequenceTrial,
                _AlternateRepresentationSequence,

                _IrradiationEventUID,
                _SourceIrradiationEventSequence,
                _RadiopharmaceuticalAdministrationEventUID,
                _IdentifyingComments,
                _FrameType,
                _ReferencedImageEvidenceSequence,
                _ReferencedRawDataSequence,
                _CreatorVersionUID,
                _DerivationImageSequence,
                _SourceImageEvidenceSequence,
                _PixelPresentation,
                _VolumetricProperties,
                _VolumeBasedCalculationTechnique,
                _ComplexImageComponent,
                _AcquisitionContrast,
                _DerivationCodeSequence,
                _ReferencedPresentationStateSequence,
                _ReferencedOtherPlaneSequence,
                _FrameDisplaySequence,
                _RecommendedDisplayFrameRateInFloat,
                _SkipFrameRangeFlag,

                _PatientName,
                _PatientID,
                _IssuerOfPatientID,
                _TypeOfPatientID

                ;
            #endregion

            #region public properties
            /// <summary>
            /// Every property in this class has the same shape: a static property with only a
            /// getter, a keyword argument equal to the property name, and a backing field with the
            /// same name plus a leading underscore. The tag literal holds the group in its high 16
            /// bits and the element in its low 16, so 0x00081130 is group 0x0008, element 0x1130.
            /// Properties appear in ascending tag order, which shows where a new entry belongs.
            /// </summary>
            static public DicomTableItem ReferencedOverlaySequence
            {
                // There is no setter, so callers cannot replace a descriptor. The only write to
                // the backing field happens inside this getter, on the first call.
                get
                {
                    // On the first call the field is null, so the conditional takes its middle
                    // branch. There the assignment expression stores the new DicomTableItem in the
                    // field and also yields it as the result. On the second and later calls the
                    // field is non-null, and the last branch returns the stored reference without
                    // building anything. VR.SQ marks a sequence, whose single value holds nested
                    // items.
                    return _ReferencedOverlaySequence == null ? _ReferencedOverlaySequence = new DicomTableItem(0x00081130, "Referenced Overlay Sequence", "ReferencedOverlaySequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedOverlaySequence;
                }
            }
            static public DicomTableItem ReferencedStereometricInstanceSequence
            {
                get
                {
                    // Element 0x1134 follows 0x1130 with no entries for 0x1131 to 0x1133, because
                    // only the listed tags have descriptors. Gaps in the numbering are normal
                    // throughout this class.
                    return _ReferencedStereometricInstanceSequence == null ? _ReferencedStereometricInstanceSequence = new DicomTableItem(0x00081134, "Referenced Stereometric Instance Sequence", "ReferencedStereometricInstanceSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedStereometricInstanceSequence;
                }
            }
            static public DicomTableItem ReferencedWaveformSequence
            {
                get
                {
                    // Tag literals use hex digits A to F. 0x0008113A is element 0x113A (decimal
                    // 4410), which is why it comes after 0x1134 (4404) and before 0x1140 (4416).
                    return _ReferencedWaveformSequence == null ? _ReferencedWaveformSequence = new DicomTableItem(0x0008113A, "Referenced Waveform Sequence", "ReferencedWaveformSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedWaveformSequence;
                }
            }
            static public DicomTableItem ReferencedImageSequence
            {
                get
                {
                    // Like the other SQ entries, this one passes 1 and 1 as its two integers. The
                    // standard gives sequence attributes a multiplicity of 1.
                    return _ReferencedImageSequence == null ? _ReferencedImageSequence = new DicomTableItem(0x00081140, "Referenced Image Sequence", "ReferencedImageSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedImageSequence;
                }
            }
            static public DicomTableItem ReferencedCurveSequence
            {
                get
                {
                    // Neither the display name nor the keyword carries a retired marker here,
                    // unlike the Lossy Image Compression entry further down. Callers see this
                    // entry as an ordinary descriptor.
                    return _ReferencedCurveSequence == null ? _ReferencedCurveSequence = new DicomTableItem(0x00081145, "Referenced Curve Sequence", "ReferencedCurveSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedCurveSequence;
                }
            }
            static public DicomTableItem ReferencedInstanceSequence
            {
                get
                {
                    // 0x0008114A and the next entry's 0x0008114B differ only in the last hex
                    // digit, so they describe adjacent elements, decimal 4426 and 4427.
                    return _ReferencedInstanceSequence == null ? _ReferencedInstanceSequence = new DicomTableItem(0x0008114A, "Referenced Instance Sequence", "ReferencedInstanceSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedInstanceSequence;
                }
            }
            static public DicomTableItem ReferencedRealWorldValueMappingInstanceSequence
            {
                get
                {
                    // The long display name has spaces between its words, and the keyword is the
                    // same words joined with no spaces. This is how every entry here forms its
                    // keyword when the name holds only letters.
                    return _ReferencedRealWorldValueMappingInstanceSequence == null ? _ReferencedRealWorldValueMappingInstanceSequence = new DicomTableItem(0x0008114B, "Referenced Real World Value Mapping Instance Sequence", "ReferencedRealWorldValueMappingInstanceSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedRealWorldValueMappingInstanceSequence;
                }
            }
            static public DicomTableItem ReferencedSOPClassUID
            {
                get
                {
                    // UI is the unique identifier representation, a dotted numeric string. The
                    // Referenced SOP Class UID and Referenced SOP Instance UID entries both use it
                    // with the pair 1, 1.
                    return _ReferencedSOPClassUID == null ? _ReferencedSOPClassUID = new DicomTableItem(0x00081150, "Referenced SOP Class UID", "ReferencedSOPClassUID", VR.UI, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedSOPClassUID;
                }
            }
            static public DicomTableItem ReferencedSOPInstanceUID
            {
                get
                {
                    return _ReferencedSOPInstanceUID == null ? _ReferencedSOPInstanceUID = new DicomTableItem(0x00081155, "Referenced SOP Instance UID", "ReferencedSOPInstanceUID", VR.UI, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedSOPInstanceUID;
                }
            }
            static public DicomTableItem SOPClassesSupported
            {
                get
                {
                    // The literal 0x0008115a has a lowercase digit, which C# reads exactly as
                    // 0x0008115A. Case in hex literals never changes the tag. This is one of six
                    // entries that pass 1 and -1 as their two integers, together with Referenced
                    // Frame Number, Simple Frame List, Event Elapsed Times, Event Timer Names and
                    // Irradiation Event UID. Changing either integer changes the descriptor that
                    // every caller of this property receives.
                    return _SOPClassesSupported == null ? _SOPClassesSupported = new DicomTableItem(0x0008115a, "SOP Classes Supported", "SOPClassesSupported", VR.UI, 1, -1, DicomTableItem.TagMaskEnum.NotMasked) : _SOPClassesSupported;
                }
            }
            static public DicomTableItem ReferencedFrameNumber
            {
                get
                {
                    // IS is the integer string representation, so these frame numbers are decimal
                    // text. The Simple Frame List entry just below uses binary UL instead.
                    return _ReferencedFrameNumber == null ? _ReferencedFrameNumber = new DicomTableItem(0x00081160, "Referenced Frame Number", "ReferencedFrameNumber", VR.IS, 1, -1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedFrameNumber;
                }
            }
            static public DicomTableItem SimpleFrameList
            {
                get
                {
                    // UL is a 32-bit unsigned binary value, so each frame number in this list has
                    // a fixed width and is not text.
                    return _SimpleFrameList == null ? _SimpleFrameList = new DicomTableItem(0x00081161, "Simple Frame List", "SimpleFrameList", VR.UL, 1, -1, DicomTableItem.TagMaskEnum.NotMasked) : _SimpleFrameList;
                }
            }
            static public DicomTableItem CalculatedFrameList
            {
                get
                {
                    // Only this entry passes 3 and -3. Every other entry uses 1, 2 or 4 as its
                    // first integer, and as its second either the same value or -1. The standard
                    // defines this attribute as triplets of frame values, so keep the two integers
                    // together when editing.
                    return _CalculatedFrameList == null ? _CalculatedFrameList = new DicomTableItem(0x00081162, "Calculated Frame List", "CalculatedFrameList", VR.UL, 3, -3, DicomTableItem.TagMaskEnum.NotMasked) : _CalculatedFrameList;
                }
            }
            static public DicomTableItem TimeRange
            {
                get
                {
                    // Time Range passes 2 and 2, a fixed pair of FD values. FD is a 64-bit
                    // floating point number, and the standard defines this pair as a start time
                    // and an end time.
                    return _TimeRange == null ? _TimeRange = new DicomTableItem(0x00081163, "Time Range", "TimeRange", VR.FD, 2, 2, DicomTableItem.TagMaskEnum.NotMasked) : _TimeRange;
                }
            }
            static public DicomTableItem FrameExtractionSequence
            {
                get
                {
                    // Frame Extraction Sequence is an SQ entry, like most of the 0x11xx elements
                    // in this run.
                    return _FrameExtractionSequence == null ? _FrameExtractionSequence = new DicomTableItem(0x00081164, "Frame Extraction Sequence", "FrameExtractionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _FrameExtractionSequence;
                }
            }
            static public DicomTableItem MultiFrameSourceSOPInstanceUID
            {
                get
                {
                    // The display name keeps the hyphen and the lowercase letter of "Multi-frame",
                    // while the keyword spells it "MultiFrame". Code that matches by keyword must
                    // use the second form.
                    return _MultiFrameSourceSOPInstanceUID == null ? _MultiFrameSourceSOPInstanceUID = new DicomTableItem(0x00081167, "Multi-frame Source SOP Instance UID", "MultiFrameSourceSOPInstanceUID", VR.UI, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _MultiFrameSourceSOPInstanceUID;
                }
            }
            static public DicomTableItem RetrieveURL
            {
                get
                {
                    // UR is the URI/URL representation. Retrieve URL is the only entry in this
                    // class that uses it.
                    return _RetrieveURL == null ? _RetrieveURL = new DicomTableItem(0x00081190, "Retrieve URL", "RetrieveURL", VR.UR, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _RetrieveURL;
                }
            }
            static public DicomTableItem TransactionUID
            {
                get
                {
                    // Transaction UID is another single-valued UI entry. It sits at element
                    // 0x1195, just before the two reason codes.
                    return _TransactionUID == null ? _TransactionUID = new DicomTableItem(0x00081195, "Transaction UID", "TransactionUID", VR.UI, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _TransactionUID;
                }
            }
            static public DicomTableItem WarningReason
            {
                get
                {
                    // US is a 16-bit unsigned binary value. Warning Reason and Failure Reason both
                    // pass 1, 1, so each holds one code number.
                    return _WarningReason == null ? _WarningReason = new DicomTableItem(0x00081196, "Warning Reason", "WarningReason", VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _WarningReason;
                }
            }
            static public DicomTableItem FailureReason
            {
                get
                {
                    return _FailureReason == null ? _FailureReason = new DicomTableItem(0x00081197, "Failure Reason", "FailureReason", VR.US, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _FailureReason;
                }
            }
            static public DicomTableItem FailedSOPSequence
            {
                get
                {
                    // Failed SOP Sequence at 0x1198 and Referenced SOP Sequence at 0x1199 are
                    // adjacent SQ elements.
                    return _FailedSOPSequence == null ? _FailedSOPSequence = new DicomTableItem(0x00081198, "Failed SOP Sequence", "FailedSOPSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _FailedSOPSequence;
                }
            }
            static public DicomTableItem ReferencedSOPSequence
            {
                get
                {
                    return _ReferencedSOPSequence == null ? _ReferencedSOPSequence = new DicomTableItem(0x00081199, "Referenced SOP Sequence", "ReferencedSOPSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedSOPSequence;
                }
            }
            static public DicomTableItem StudiesContainingOtherReferencedInstancesSequence
            {
                get
                {
                    // Element 0x1200 (decimal 4608) comes right after 0x1199 (decimal 4505) in the
                    // list, a numeric jump of 103. A neighbor in the list is not always the next
                    // tag.
                    return _StudiesContainingOtherReferencedInstancesSequence == null ? _StudiesContainingOtherReferencedInstancesSequence = new DicomTableItem(0x00081200, "Studies Containing Other Referenced Instances Sequence", "StudiesContainingOtherReferencedInstancesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _StudiesContainingOtherReferencedInstancesSequence;
                }
            }
            static public DicomTableItem RelatedSeriesSequence
            {
                get
                {
                    // Related Series Sequence at 0x1250 is the last entry of the first run of
                    // fields.
                    return _RelatedSeriesSequence == null ? _RelatedSeriesSequence = new DicomTableItem(0x00081250, "Related Series Sequence", "RelatedSeriesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _RelatedSeriesSequence;
                }
            }
            static public DicomTableItem LossyImageCompressionRetired
            {
                get
                {
                    // Both names mark this entry as retired: "(Retired)" in the display name and a
                    // "Retired" suffix in the keyword. It is still built exactly like the current
                    // entries. CS is the code string representation.
                    return _LossyImageCompressionRetired == null ? _LossyImageCompressionRetired = new DicomTableItem(0x00082110, "Lossy Image Compression (Retired)", "LossyImageCompressionRetired", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _LossyImageCompressionRetired;
                }
            }
            static public DicomTableItem DerivationDescription
            {
                get
                {
                    // ST, short text, holds a free-text description. Flag-like entries such as
                    // Transducer Position use fixed code strings (CS) instead.
                    return _DerivationDescription == null ? _DerivationDescription = new DicomTableItem(0x00082111, "Derivation Description", "DerivationDescription", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _DerivationDescription;
                }
            }
            static public DicomTableItem SourceImageSequence
            {
                get
                {
                    return _SourceImageSequence == null ? _SourceImageSequence = new DicomTableItem(0x00082112, "Source Image Sequence", "SourceImageSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _SourceImageSequence;
                }
            }
            static public DicomTableItem StageName
            {
                get
                {
                    // SH is the short string representation. Stage Name and View Name use it for
                    // single names.
                    return _StageName == null ? _StageName = new DicomTableItem(0x00082120, "Stage Name", "StageName", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _StageName;
                }
            }
            static public DicomTableItem StageNumber
            {
                get
                {
                    // Stage Number, Number of Stages, View Number, Number of Event Timers, Number
                    // of Views in Stage, Start Trim and Stop Trim are all single-valued IS
                    // entries. Their numbers are stored as decimal text.
                    return _StageNumber == null ? _StageNumber = new DicomTableItem(0x00082122, "Stage Number", "StageNumber", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _StageNumber;
                }
            }
            static public DicomTableItem NumberOfStages
            {
                get
                {
                    return _NumberOfStages == null ? _NumberOfStages = new DicomTableItem(0x00082124, "Number of Stages", "NumberOfStages", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _NumberOfStages;
                }
            }
            static public DicomTableItem ViewName
            {
                get
                {
                    return _ViewName == null ? _ViewName = new DicomTableItem(0x00082127, "View Name", "ViewName", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ViewName;
                }
            }
            static public DicomTableItem ViewNumber
            {
                get
                {
                    return _ViewNumber == null ? _ViewNumber = new DicomTableItem(0x00082128, "View Number", "ViewNumber", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ViewNumber;
                }
            }
            static public DicomTableItem NumberOfEventTimers
            {
                get
                {
                    return _NumberOfEventTimers == null ? _NumberOfEventTimers = new DicomTableItem(0x00082129, "Number of Event Timers", "NumberOfEventTimers", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _NumberOfEventTimers;
                }
            }
            static public DicomTableItem NumberOfViewsInStage
            {
                get
                {
                    // 0x0008212A comes after View Number's 0x2128 and Number of Event Timers'
                    // 0x2129 because the list follows tag order, not how the names group together.
                    return _NumberOfViewsInStage == null ? _NumberOfViewsInStage = new DicomTableItem(0x0008212A, "Number of Views in Stage", "NumberOfViewsInStage", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _NumberOfViewsInStage;
                }
            }
            static public DicomTableItem EventElapsedTimes
            {
                get
                {
                    // The parentheses in "Event Elapsed Time(s)" are dropped in the keyword
                    // "EventElapsedTimes". DS stores decimal numbers as text.
                    return _EventElapsedTimes == null ? _EventElapsedTimes = new DicomTableItem(0x00082130, "Event Elapsed Time(s)", "EventElapsedTimes", VR.DS, 1, -1, DicomTableItem.TagMaskEnum.NotMasked) : _EventElapsedTimes;
                }
            }
            static public DicomTableItem EventTimerNames
            {
                get
                {
                    // LO is the long string representation. The 1, -1 pair is the same one Event
                    // Elapsed Times passes just above.
                    return _EventTimerNames == null ? _EventTimerNames = new DicomTableItem(0x00082132, "Event Timer Name(s)", "EventTimerNames", VR.LO, 1, -1, DicomTableItem.TagMaskEnum.NotMasked) : _EventTimerNames;
                }
            }
            static public DicomTableItem EventTimerSequence
            {
                get
                {
                    return _EventTimerSequence == null ? _EventTimerSequence = new DicomTableItem(0x00082133, "Event Timer Sequence", "EventTimerSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _EventTimerSequence;
                }
            }
            static public DicomTableItem EventTimeOffset
            {
                get
                {
                    // Event Time Offset stores a single binary FD value, whereas Event Elapsed
                    // Times stores its numbers as DS text.
                    return _EventTimeOffset == null ? _EventTimeOffset = new DicomTableItem(0x00082134, "Event Time Offset", "EventTimeOffset", VR.FD, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _EventTimeOffset;
                }
            }
            static public DicomTableItem EventCodeSequence
            {
                get
                {
                    return _EventCodeSequence == null ? _EventCodeSequence = new DicomTableItem(0x00082135, "Event Code Sequence", "EventCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _EventCodeSequence;
                }
            }
            static public DicomTableItem StartTrim
            {
                get
                {
                    return _StartTrim == null ? _StartTrim = new DicomTableItem(0x00082142, "Start Trim", "StartTrim", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _StartTrim;
                }
            }
            static public DicomTableItem StopTrim
            {
                get
                {
                    return _StopTrim == null ? _StopTrim = new DicomTableItem(0x00082143, "Stop Trim", "StopTrim", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _StopTrim;
                }
            }
            static public DicomTableItem RecommendedDisplayFrameRate
            {
                get
                {
                    // Two entries carry a recommended display frame rate: this one as IS text at
                    // 0x2144, and Recommended Display Frame Rate in Float as FL at 0x9459. They
                    // are separate tags with separate backing fields and separate cached
                    // descriptors.
                    return _RecommendedDisplayFrameRate == null ? _RecommendedDisplayFrameRate = new DicomTableItem(0x00082144, "Recommended Display Frame Rate", "RecommendedDisplayFrameRate", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _RecommendedDisplayFrameRate;
                }
            }
            static public DicomTableItem TransducerPosition
            {
                get
                {
                    // Transducer Position and Transducer Orientation are single CS values. Their
                    // 0x224x sequence entries appear further down under different tags.
                    return _TransducerPosition == null ? _TransducerPosition = new DicomTableItem(0x00082200, "Transducer Position", "TransducerPosition", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _TransducerPosition;
                }
            }
            static public DicomTableItem TransducerOrientation
            {
                get
                {
                    return _TransducerOrientation == null ? _TransducerOrientation = new DicomTableItem(0x00082204, "Transducer Orientation", "TransducerOrientation", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _TransducerOrientation;
                }
            }
            static public DicomTableItem AnatomicStructure
            {
                get
                {
                    return _AnatomicStructure == null ? _AnatomicStructure = new DicomTableItem(0x00082208, "Anatomic Structure", "AnatomicStructure", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicStructure;
                }
            }
            static public DicomTableItem AnatomicRegionSequence
            {
                get
                {
                    // Anatomic Region Sequence at 0x2218 and its modifier sequence at 0x2220 are
                    // separate SQ descriptors. Each is cached in its own field.
                    return _AnatomicRegionSequence == null ? _AnatomicRegionSequence = new DicomTableItem(0x00082218, "Anatomic Region Sequence", "AnatomicRegionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicRegionSequence;
                }
            }
            static public DicomTableItem AnatomicRegionModifierSequence
            {
                get
                {
                    return _AnatomicRegionModifierSequence == null ? _AnatomicRegionModifierSequence = new DicomTableItem(0x00082220, "Anatomic Region Modifier Sequence", "AnatomicRegionModifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicRegionModifierSequence;
                }
            }
            static public DicomTableItem PrimaryAnatomicStructureSequence
            {
                get
                {
                    return _PrimaryAnatomicStructureSequence == null ? _PrimaryAnatomicStructureSequence = new DicomTableItem(0x00082228, "Primary Anatomic Structure Sequence", "PrimaryAnatomicStructureSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _PrimaryAnatomicStructureSequence;
                }
            }
            static public DicomTableItem AnatomicStructureSpaceOrRegionSequence
            {
                get
                {
                    // The display name "Anatomic Structure, Space or Region Sequence" contains a
                    // comma. The keyword drops the comma along with the spaces and changes "or" to
                    // "Or".
                    return _AnatomicStructureSpaceOrRegionSequence == null ? _AnatomicStructureSpaceOrRegionSequence = new DicomTableItem(0x00082229, "Anatomic Structure, Space or Region Sequence", "AnatomicStructureSpaceOrRegionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicStructureSpaceOrRegionSequence;
                }
            }
            static public DicomTableItem PrimaryAnatomicStructureModifierSequence
            {
                get
                {
                    return _PrimaryAnatomicStructureModifierSequence == null ? _PrimaryAnatomicStructureModifierSequence = new DicomTableItem(0x00082230, "Primary Anatomic Structure Modifier Sequence", "PrimaryAnatomicStructureModifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _PrimaryAnatomicStructureModifierSequence;
                }
            }
            static public DicomTableItem TransducerPositionSequence
            {
                get
                {
                    // Elements 0x2240 to 0x2246 step by two: position, position modifier,
                    // orientation and orientation modifier sequences, all SQ with 1, 1.
                    return _TransducerPositionSequence == null ? _TransducerPositionSequence = new DicomTableItem(0x00082240, "Transducer Position Sequence", "TransducerPositionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _TransducerPositionSequence;
                }
            }
            static public DicomTableItem TransducerPositionModifierSequence
            {
                get
                {
                    return _TransducerPositionModifierSequence == null ? _TransducerPositionModifierSequence = new DicomTableItem(0x00082242, "Transducer Position Modifier Sequence", "TransducerPositionModifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _TransducerPositionModifierSequence;
                }
            }
            static public DicomTableItem TransducerOrientationSequence
            {
                get
                {
                    return _TransducerOrientationSequence == null ? _TransducerOrientationSequence = new DicomTableItem(0x00082244, "Transducer Orientation Sequence", "TransducerOrientationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _TransducerOrientationSequence;
                }
            }
            static public DicomTableItem TransducerOrientationModifierSequence
            {
                get
                {
                    return _TransducerOrientationModifierSequence == null ? _TransducerOrientationModifierSequence = new DicomTableItem(0x00082246, "Transducer Orientation Modifier Sequence", "TransducerOrientationModifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _TransducerOrientationModifierSequence;
                }
            }
            static public DicomTableItem AnatomicStructureSpaceOrRegionCodeSequenceTrial
            {
                get
                {
                    // Display names ending in "(Trial)" have keywords ending in "Trial". Nine such
                    // entries sit between 0x2251 and 0x225C.
                    return _AnatomicStructureSpaceOrRegionCodeSequenceTrial == null ? _AnatomicStructureSpaceOrRegionCodeSequenceTrial = new DicomTableItem(0x00082251, "Anatomic Structure Space Or Region Code Sequence (Trial)", "AnatomicStructureSpaceOrRegionCodeSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicStructureSpaceOrRegionCodeSequenceTrial;
                }
            }
            static public DicomTableItem AnatomicPortalOfEntranceCodeSequenceTrial
            {
                get
                {
                    return _AnatomicPortalOfEntranceCodeSequenceTrial == null ? _AnatomicPortalOfEntranceCodeSequenceTrial = new DicomTableItem(0x00082253, "Anatomic Portal Of Entrance Code Sequence (Trial)", "AnatomicPortalOfEntranceCodeSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicPortalOfEntranceCodeSequenceTrial;
                }
            }
            static public DicomTableItem AnatomicApproachDirectionCodeSequenceTrial
            {
                get
                {
                    return _AnatomicApproachDirectionCodeSequenceTrial == null ? _AnatomicApproachDirectionCodeSequenceTrial = new DicomTableItem(0x00082255, "Anatomic Approach Direction Code Sequence (Trial)", "AnatomicApproachDirectionCodeSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicApproachDirectionCodeSequenceTrial;
                }
            }
            static public DicomTableItem AnatomicPerspectiveDescriptionTrial
            {
                get
                {
                    // Two of the nine trial entries are descriptions and use ST. The other seven
                    // are SQ.
                    return _AnatomicPerspectiveDescriptionTrial == null ? _AnatomicPerspectiveDescriptionTrial = new DicomTableItem(0x00082256, "Anatomic Perspective Description (Trial)", "AnatomicPerspectiveDescriptionTrial", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicPerspectiveDescriptionTrial;
                }
            }
            static public DicomTableItem AnatomicPerspectiveCodeSequenceTrial
            {
                get
                {
                    return _AnatomicPerspectiveCodeSequenceTrial == null ? _AnatomicPerspectiveCodeSequenceTrial = new DicomTableItem(0x00082257, "Anatomic Perspective Code Sequence (Trial)", "AnatomicPerspectiveCodeSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicPerspectiveCodeSequenceTrial;
                }
            }
            static public DicomTableItem AnatomicLocationOfExaminingInstrumentDescriptionTrial
            {
                get
                {
                    return _AnatomicLocationOfExaminingInstrumentDescriptionTrial == null ? _AnatomicLocationOfExaminingInstrumentDescriptionTrial = new DicomTableItem(0x00082258, "Anatomic Location Of Examining Instrument Description (Trial)", "AnatomicLocationOfExaminingInstrumentDescriptionTrial", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicLocationOfExaminingInstrumentDescriptionTrial;
                }
            }
            static public DicomTableItem AnatomicLocationOfExaminingInstrumentCodeSequenceTrial
            {
                get
                {
                    return _AnatomicLocationOfExaminingInstrumentCodeSequenceTrial == null ? _AnatomicLocationOfExaminingInstrumentCodeSequenceTrial = new DicomTableItem(0x00082259, "Anatomic Location Of Examining Instrument Code Sequence (Trial)", "AnatomicLocationOfExaminingInstrumentCodeSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicLocationOfExaminingInstrumentCodeSequenceTrial;
                }
            }
            static public DicomTableItem AnatomicStructureSpaceOrRegionModifierCodeSequenceTrial
            {
                get
                {
                    // 0x0008225a and, two entries below, 0x0008225c again use lowercase hex
                    // digits. Their values are 0x0008225A and 0x0008225C.
                    return _AnatomicStructureSpaceOrRegionModifierCodeSequenceTrial == null ? _AnatomicStructureSpaceOrRegionModifierCodeSequenceTrial = new DicomTableItem(0x0008225a, "Anatomic Structure Space Or Region Modifier Code Sequence (Trial)", "AnatomicStructureSpaceOrRegionModifierCodeSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AnatomicStructureSpaceOrRegionModifierCodeSequenceTrial;
                }
            }
            static public DicomTableItem OnAxisBackgroundAnatomicStructureCodeSequenceTrial
            {
                get
                {
                    return _OnAxisBackgroundAnatomicStructureCodeSequenceTrial == null ? _OnAxisBackgroundAnatomicStructureCodeSequenceTrial = new DicomTableItem(0x0008225c, "On Axis Background Anatomic Structure Code Sequence (Trial)", "OnAxisBackgroundAnatomicStructureCodeSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _OnAxisBackgroundAnatomicStructureCodeSequenceTrial;
                }
            }
            static public DicomTableItem AlternateRepresentationSequence
            {
                get
                {
                    // 0x00083001 moves to element 0x3001. It is the first entry after the 0x22xx
                    // anatomy block and the last field of the second run.
                    return _AlternateRepresentationSequence == null ? _AlternateRepresentationSequence = new DicomTableItem(0x00083001, "Alternate Representation Sequence", "AlternateRepresentationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AlternateRepresentationSequence;
                }
            }
            static public DicomTableItem IrradiationEventUID
            {
                get
                {
                    // Irradiation Event UID is one of two UI entries that pass 1 and -1; the other
                    // is SOP Classes Supported. The remaining UI entries here pass 1, 1.
                    return _IrradiationEventUID == null ? _IrradiationEventUID = new DicomTableItem(0x00083010, "Irradiation Event UID", "IrradiationEventUID", VR.UI, 1, -1, DicomTableItem.TagMaskEnum.NotMasked) : _IrradiationEventUID;
                }
            }
            static public DicomTableItem SourceIrradiationEventSequence
            {
                get
                {
                    return _SourceIrradiationEventSequence == null ? _SourceIrradiationEventSequence = new DicomTableItem(0x00083011, "Source Irradiation Event Sequence", "SourceIrradiationEventSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _SourceIrradiationEventSequence;
                }
            }
            static public DicomTableItem RadiopharmaceuticalAdministrationEventUID
            {
                get
                {
                    return _RadiopharmaceuticalAdministrationEventUID == null ? _RadiopharmaceuticalAdministrationEventUID = new DicomTableItem(0x00083012, "Radiopharmaceutical Administration Event UID", "RadiopharmaceuticalAdministrationEventUID", VR.UI, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _RadiopharmaceuticalAdministrationEventUID;
                }
            }
            static public DicomTableItem IdentifyingComments
            {
                get
                {
                    // LT, long text, appears only in this entry within this class.
                    return _IdentifyingComments == null ? _IdentifyingComments = new DicomTableItem(0x00084000, "Identifying Comments", "IdentifyingComments", VR.LT, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _IdentifyingComments;
                }
            }
            static public DicomTableItem FrameType
            {
                get
                {
                    // Frame Type is the only entry that passes 4 and 4. The standard defines it
                    // with exactly four CS values.
                    return _FrameType == null ? _FrameType = new DicomTableItem(0x00089007, "Frame Type", "FrameType", VR.CS, 4, 4, DicomTableItem.TagMaskEnum.NotMasked) : _FrameType;
                }
            }
            static public DicomTableItem ReferencedImageEvidenceSequence
            {
                get
                {
                    return _ReferencedImageEvidenceSequence == null ? _ReferencedImageEvidenceSequence = new DicomTableItem(0x00089092, "Referenced Image Evidence Sequence", "ReferencedImageEvidenceSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedImageEvidenceSequence;
                }
            }
            static public DicomTableItem ReferencedRawDataSequence
            {
                get
                {
                    return _ReferencedRawDataSequence == null ? _ReferencedRawDataSequence = new DicomTableItem(0x00089121, "Referenced Raw Data Sequence", "ReferencedRawDataSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedRawDataSequence;
                }
            }
            static public DicomTableItem CreatorVersionUID
            {
                get
                {
                    // The display name "Creator-Version UID" has a hyphen that the keyword
                    // "CreatorVersionUID" drops.
                    return _CreatorVersionUID == null ? _CreatorVersionUID = new DicomTableItem(0x00089123, "Creator-Version UID", "CreatorVersionUID", VR.UI, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _CreatorVersionUID;
                }
            }
            static public DicomTableItem DerivationImageSequence
            {
                get
                {
                    return _DerivationImageSequence == null ? _DerivationImageSequence = new DicomTableItem(0x00089124, "Derivation Image Sequence", "DerivationImageSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _DerivationImageSequence;
                }
            }
            static public DicomTableItem SourceImageEvidenceSequence
            {
                get
                {
                    return _SourceImageEvidenceSequence == null ? _SourceImageEvidenceSequence = new DicomTableItem(0x00089154, "Source Image Evidence Sequence", "SourceImageEvidenceSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _SourceImageEvidenceSequence;
                }
            }
            static public DicomTableItem PixelPresentation
            {
                get
                {
                    // Pixel Presentation through Acquisition Contrast are five CS entries at
                    // consecutive elements, 0x9205 to 0x9209.
                    return _PixelPresentation == null ? _PixelPresentation = new DicomTableItem(0x00089205, "Pixel Presentation", "PixelPresentation", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _PixelPresentation;
                }
            }
            static public DicomTableItem VolumetricProperties
            {
                get
                {
                    return _VolumetricProperties == null ? _VolumetricProperties = new DicomTableItem(0x00089206, "Volumetric Properties", "VolumetricProperties", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _VolumetricProperties;
                }
            }
            static public DicomTableItem VolumeBasedCalculationTechnique
            {
                get
                {
                    return _VolumeBasedCalculationTechnique == null ? _VolumeBasedCalculationTechnique = new DicomTableItem(0x00089207, "Volume Based Calculation Technique", "VolumeBasedCalculationTechnique", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _VolumeBasedCalculationTechnique;
                }
            }
            static public DicomTableItem ComplexImageComponent
            {
                get
                {
                    return _ComplexImageComponent == null ? _ComplexImageComponent = new DicomTableItem(0x00089208, "Complex Image Component", "ComplexImageComponent", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ComplexImageComponent;
                }
            }
            static public DicomTableItem AcquisitionContrast
            {
                get
                {
                    return _AcquisitionContrast == null ? _AcquisitionContrast = new DicomTableItem(0x00089209, "Acquisition Contrast", "AcquisitionContrast", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _AcquisitionContrast;
                }
            }
            static public DicomTableItem DerivationCodeSequence
            {
                get
                {
                    return _DerivationCodeSequence == null ? _DerivationCodeSequence = new DicomTableItem(0x00089215, "Derivation Code Sequence", "DerivationCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _DerivationCodeSequence;
                }
            }
            static public DicomTableItem ReferencedPresentationStateSequence
            {
                get
                {
                    return _ReferencedPresentationStateSequence == null ? _ReferencedPresentationStateSequence = new DicomTableItem(0x00089237, "Referenced Presentation State Sequence", "ReferencedPresentationStateSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedPresentationStateSequence;
                }
            }
            static public DicomTableItem ReferencedOtherPlaneSequence
            {
                get
                {
                    return _ReferencedOtherPlaneSequence == null ? _ReferencedOtherPlaneSequence = new DicomTableItem(0x00089410, "Referenced Other Plane Sequence", "ReferencedOtherPlaneSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _ReferencedOtherPlaneSequence;
                }
            }
            static public DicomTableItem FrameDisplaySequence
            {
                get
                {
                    return _FrameDisplaySequence == null ? _FrameDisplaySequence = new DicomTableItem(0x00089458, "Frame Display Sequence", "FrameDisplaySequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _FrameDisplaySequence;
                }
            }
            static public DicomTableItem RecommendedDisplayFrameRateInFloat
            {
                get
                {
                    // FL is a 32-bit float, half the width of the FD used by Time Range and Event
                    // Time Offset.
                    return _RecommendedDisplayFrameRateInFloat == null ? _RecommendedDisplayFrameRateInFloat = new DicomTableItem(0x00089459, "Recommended Display Frame Rate in Float", "RecommendedDisplayFrameRateInFloat", VR.FL, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _RecommendedDisplayFrameRateInFloat;
                }
            }
            static public DicomTableItem SkipFrameRangeFlag
            {
                get
                {
                    // Skip Frame Range Flag, a CS value at 0x9460, is the last group 0008 entry.
                    return _SkipFrameRangeFlag == null ? _SkipFrameRangeFlag = new DicomTableItem(0x00089460, "Skip Frame Range Flag", "SkipFrameRangeFlag", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _SkipFrameRangeFlag;
                }
            }
            static public DicomTableItem PatientName
            {
                get
                {
                    // The group changes here from 0x0008 to 0x0010, so 0x00100010 is group 0x0010,
                    // element 0x0010. The display name keeps the apostrophe of "Patient's Name",
                    // while the keyword "PatientName" has none. PN is the person name
                    // representation.
                    return _PatientName == null ? _PatientName = new DicomTableItem(0x00100010, "Patient's Name", "PatientName", VR.PN, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _PatientName;
                }
            }
            static public DicomTableItem PatientID
            {
                get
                {
                    // Patient ID and Issuer of Patient ID both use LO, which the standard limits
                    // to 64 characters.
                    return _PatientID == null ? _PatientID = new DicomTableItem(0x00100020, "Patient ID", "PatientID", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _PatientID;
                }
            }
            static public DicomTableItem IssuerOfPatientID
            {
                get
                {
                    return _IssuerOfPatientID == null ? _IssuerOfPatientID = new DicomTableItem(0x00100021, "Issuer of Patient ID", "IssuerOfPatientID", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _IssuerOfPatientID;
                }
            }
            static public DicomTableItem TypeOfPatientID
            {
                get
                {
                    // 0x00100022 is the highest tag in this class. Type of Patient ID is a single
                    // CS value.
                    return _TypeOfPatientID == null ? _TypeOfPatientID = new DicomTableItem(0x00100022, "Type of Patient ID", "TypeOfPatientID", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NotMasked) : _TypeOfPatientID;
                }
            }
            #endregion
        }
    }
}
