/*
 * Defines a lazily built, cached table of DICOM data-element descriptors in group 0x0040. There is
 * one static property per element, and each property is named exactly as the keyword string it
 * passes. Each getter reads its own backing field and, only while that field is null, builds a
 * DicomTableItem from fixed arguments: the tag literal, display name, keyword, a DicomLib.VR
 * member, two integers and a tag mask. It then stores that item and returns it. Nothing is
 * allocated until a property is first read, and the properties share no state, so they can be read
 * in any order. ItemByKeyword is public but nested in an internal class, so it is reachable only
 * inside its own assembly.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        
        public static partial class ItemByKeyword
        {
            
            /// <summary>
            /// Worked tag example: 0x40a075 is 4235381 in decimal. Read as a 32-bit DICOM tag, its
            /// upper 16 bits give group 0x0040 and its lower 16 bits give element 0xA075, so this
            /// entry is (0040,A075). The same split applies to every tag literal in this class. All
            /// of them share group 0x0040 and rise in value from top to bottom.
            /// </summary>
            public static DicomTableItem VerifyingObserverName
            {
            	// The property has a getter and no setter, so callers can obtain the cached
            	// descriptor but cannot replace it through this property.
            	get
            	{
            		// While the field is null, the parenthesised assignment stores the new item.
            		// Because an assignment expression yields the assigned value, that same item
            		// is what this first call returns. Once the field is set, every later read
            		// returns the stored object and builds nothing. If the DicomTableItem
            		// constructor throws, the assignment never happens, so the field stays null
            		// and the next read tries again.
            		return _VerifyingObserverName ?? (_VerifyingObserverName = new DicomTableItem(0x40a075, "Verifying Observer Name", "VerifyingObserverName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Keyword example: the display name "Documenting Observer Identifier Code Sequence
            /// (Trial)" loses its spaces and parentheses to give
            /// "DocumentingObserverIdentifierCodeSequenceTrial". That string is also the property
            /// name, and every entry here keeps the property name and the keyword argument
            /// identical.
            /// </summary>
            public static DicomTableItem DocumentingObserverIdentifierCodeSequenceTrial
            {
            	get
            	{
            		return _DocumentingObserverIdentifierCodeSequenceTrial ?? (_DocumentingObserverIdentifierCodeSequenceTrial = new DicomTableItem(0x40a076, "Documenting Observer Identifier Code Sequence (Trial)", "DocumentingObserverIdentifierCodeSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Tags are not consecutive: 0x40a076 above is followed by 0x40a078 here and 0x40a07a
            /// next. An element number therefore cannot be worked out by counting properties.
            /// </summary>
            public static DicomTableItem AuthorObserverSequence
            {
            	get
            	{
            		return _AuthorObserverSequence ?? (_AuthorObserverSequence = new DicomTableItem(0x40a078, "Author Observer Sequence", "AuthorObserverSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The literal 0x40a07a ends in the hex digit a, giving element 0xA07A, which is 41082
            /// in decimal (40960 + 122).
            /// </summary>
            public static DicomTableItem ParticipantSequence
            {
            	get
            	{
            		return _ParticipantSequence ?? (_ParticipantSequence = new DicomTableItem(0x40a07a, "Participant Sequence", "ParticipantSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem CustodialOrganizationSequence
            {
            	get
            	{
            		return _CustodialOrganizationSequence ?? (_CustodialOrganizationSequence = new DicomTableItem(0x40a07c, "Custodial Organization Sequence", "CustodialOrganizationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// ParticipationType and the ParticipationDateTime entry below have separate backing
            /// fields, so reading one never creates the other.
            /// </summary>
            public static DicomTableItem ParticipationType
            {
            	get
            	{
            		return _ParticipationType ?? (_ParticipationType = new DicomTableItem(0x40a080, "Participation Type", "ParticipationType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The display name "Participation DateTime" already writes DateTime as one word, so
            /// the keyword is just the two parts joined: "ParticipationDateTime".
            /// </summary>
            public static DicomTableItem ParticipationDateTime
            {
            	get
            	{
            		return _ParticipationDateTime ?? (_ParticipationDateTime = new DicomTableItem(0x40a082, "Participation DateTime", "ParticipationDateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ObserverType
            {
            	get
            	{
            		return _ObserverType ?? (_ObserverType = new DicomTableItem(0x40a084, "Observer Type", "ObserverType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// "(Trial)" at the end of the display name becomes the plain suffix "Trial" in both
            /// the keyword and the property name. The same rule holds for every entry here whose
            /// display name ends in "(Trial)".
            /// </summary>
            public static DicomTableItem ProcedureIdentifierCodeSequenceTrial
            {
            	get
            	{
            		return _ProcedureIdentifierCodeSequenceTrial ?? (_ProcedureIdentifierCodeSequenceTrial = new DicomTableItem(0x40a085, "Procedure Identifier Code Sequence (Trial)", "ProcedureIdentifierCodeSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Element 0xA088 follows 0xA085 with a gap of three element numbers, and no entries
            /// fall in between.
            /// </summary>
            public static DicomTableItem VerifyingObserverIdentificationCodeSequence
            {
            	get
            	{
            		return _VerifyingObserverIdentificationCodeSequence ?? (_VerifyingObserverIdentificationCodeSequence = new DicomTableItem(0x40a088, "Verifying Observer Identification Code Sequence", "VerifyingObserverIdentificationCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Unlike the entries above, this one passes the integers 1 and -1 rather than 1 and 1,
            /// and its VR is DicomLib.VR.OB. Code that reads these descriptors cannot assume the
            /// second integer is positive.
            /// </summary>
            public static DicomTableItem ObjectDirectoryBinaryIdentifierTrial
            {
            	get
            	{
            		return _ObjectDirectoryBinaryIdentifierTrial ?? (_ObjectDirectoryBinaryIdentifierTrial = new DicomTableItem(0x40a089, "Object Directory Binary Identifier (Trial)", "ObjectDirectoryBinaryIdentifierTrial", DicomLib.VR.OB, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The acronym keeps its capitals when the keyword is formed: "Equivalent CDA Document
            /// Sequence" becomes "EquivalentCDADocumentSequence", not
            /// "EquivalentCdaDocumentSequence".
            /// </summary>
            public static DicomTableItem EquivalentCDADocumentSequence
            {
            	get
            	{
            		return _EquivalentCDADocumentSequence ?? (_EquivalentCDADocumentSequence = new DicomTableItem(0x40a090, "Equivalent CDA Document Sequence", "EquivalentCDADocumentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// This entry passes the integers 2 and -2, where most entries pass 1 and 1. The only
            /// other entry here with that pair is PixelCoordinatesSetTrial.
            /// </summary>
            public static DicomTableItem ReferencedWaveformChannels
            {
            	get
            	{
            		// The tag jumps from 0x40a090 above to element 0xA0B0 here, a gap of 0x20 (32)
            		// element numbers with no entry in between.
            		return _ReferencedWaveformChannels ?? (_ReferencedWaveformChannels = new DicomTableItem(0x40a0b0, "Referenced Waveform Channels", "ReferencedWaveformChannels", DicomLib.VR.US, 2, -2, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Lowercase joining words are capitalised in the keyword: "Date of Document or Verbal
            /// Transaction (Trial)" gives "DateOfDocumentOrVerbalTransactionTrial".
            /// </summary>
            public static DicomTableItem DateOfDocumentOrVerbalTransactionTrial
            {
            	get
            	{
            		return _DateOfDocumentOrVerbalTransactionTrial ?? (_DateOfDocumentOrVerbalTransactionTrial = new DicomTableItem(0x40a110, "Date of Document or Verbal Transaction (Trial)", "DateOfDocumentOrVerbalTransactionTrial", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Element 0xA112 sits two above the date entry at 0xA110, and the two pass
            /// DicomLib.VR.TM and DicomLib.VR.DA respectively.
            /// </summary>
            public static DicomTableItem TimeOfDocumentCreationOrVerbalTransactionTrial
            {
            	get
            	{
            		return _TimeOfDocumentCreationOrVerbalTransactionTrial ?? (_TimeOfDocumentCreationOrVerbalTransactionTrial = new DicomTableItem(0x40a112, "Time of Document Creation or Verbal Transaction (Trial)", "TimeOfDocumentCreationOrVerbalTransactionTrial", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Inside ItemByKeyword the simple name DateTime resolves to this property, not to the
            /// framework type. Code added in this class that needs the framework type must write
            /// System.DateTime.
            /// </summary>
            public static DicomTableItem DateTime
            {
            	get
            	{
            		return _DateTime ?? (_DateTime = new DicomTableItem(0x40a120, "DateTime", "DateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Date, Time, PersonName, UID and ReportStatusIDTrial follow this entry at 0x40a121
            /// through 0x40a125. Together with DateTime at 0x40a120, they make a run of six
            /// consecutive elements.
            /// </summary>
            public static DicomTableItem Date
            {
            	get
            	{
            		return _Date ?? (_Date = new DicomTableItem(0x40a121, "Date", "Date", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// As with Date and DateTime, the display name, keyword and property name are the same
            /// single word, here "Time".
            /// </summary>
            public static DicomTableItem Time
            {
            	get
            	{
            		return _Time ?? (_Time = new DicomTableItem(0x40a122, "Time", "Time", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem PersonName
            {
            	get
            	{
            		return _PersonName ?? (_PersonName = new DicomTableItem(0x40a123, "Person Name", "PersonName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The all-capitals display name "UID" is used unchanged as both keyword and property
            /// name.
            /// </summary>
            public static DicomTableItem UID
            {
            	get
            	{
            		return _UID ?? (_UID = new DicomTableItem(0x40a124, "UID", "UID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// This entry passes 2 and 2, the only pair here whose two integers are equal but not
            /// 1. Its keyword keeps "ID" in capitals: "Report Status ID (Trial)" gives
            /// "ReportStatusIDTrial".
            /// </summary>
            public static DicomTableItem ReportStatusIDTrial
            {
            	get
            	{
            		return _ReportStatusIDTrial ?? (_ReportStatusIDTrial = new DicomTableItem(0x40a125, "Report Status ID (Trial)", "ReportStatusIDTrial", DicomLib.VR.CS, 2, 2, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem TemporalRangeType
            {
            	get
            	{
            		return _TemporalRangeType ?? (_TemporalRangeType = new DicomTableItem(0x40a130, "Temporal Range Type", "TemporalRangeType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// This starts a run of four consecutive properties, from ReferencedSamplePositions
            /// through ReferencedDateTime, that all pass 1 and -1. Each uses a different VR: UL,
            /// US, DS and DT in that order.
            /// </summary>
            public static DicomTableItem ReferencedSamplePositions
            {
            	get
            	{
            		return _ReferencedSamplePositions ?? (_ReferencedSamplePositions = new DicomTableItem(0x40a132, "Referenced Sample Positions", "ReferencedSamplePositions", DicomLib.VR.UL, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ReferencedFrameNumbers
            {
            	get
            	{
            		return _ReferencedFrameNumbers ?? (_ReferencedFrameNumbers = new DicomTableItem(0x40a136, "Referenced Frame Numbers", "ReferencedFrameNumbers", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ReferencedTimeOffsets
            {
            	get
            	{
            		return _ReferencedTimeOffsets ?? (_ReferencedTimeOffsets = new DicomTableItem(0x40a138, "Referenced Time Offsets", "ReferencedTimeOffsets", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Element 0xA13A is 41274 in decimal (41216 + 58). It is followed by a jump to 0xA160
            /// for TextValue.
            /// </summary>
            public static DicomTableItem ReferencedDateTime
            {
            	get
            	{
            		return _ReferencedDateTime ?? (_ReferencedDateTime = new DicomTableItem(0x40a13a, "Referenced DateTime", "ReferencedDateTime", DicomLib.VR.DT, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem TextValue
            {
            	get
            	{
            		return _TextValue ?? (_TextValue = new DicomTableItem(0x40a160, "Text Value", "TextValue", DicomLib.VR.UT, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// FloatingPointValue passes 1 and -1 with DicomLib.VR.FD, like the referenced entries
            /// above it.
            /// </summary>
            public static DicomTableItem FloatingPointValue
            {
            	get
            	{
            		return _FloatingPointValue ?? (_FloatingPointValue = new DicomTableItem(0x40a161, "Floating Point Value", "FloatingPointValue", DicomLib.VR.FD, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// This is paired with RationalDenominatorValue at the next tag, 0x40a163. Both pass 1
            /// and -1, but they take different VR members: SL here and UL there.
            /// </summary>
            public static DicomTableItem RationalNumeratorValue
            {
            	get
            	{
            		return _RationalNumeratorValue ?? (_RationalNumeratorValue = new DicomTableItem(0x40a162, "Rational Numerator Value", "RationalNumeratorValue", DicomLib.VR.SL, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem RationalDenominatorValue
            {
            	get
            	{
            		return _RationalDenominatorValue ?? (_RationalDenominatorValue = new DicomTableItem(0x40a163, "Rational Denominator Value", "RationalDenominatorValue", DicomLib.VR.UL, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Element 0xA167 follows 0xA163 with a gap of four. The next entry,
            /// ConceptCodeSequence, sits at 0xA168 without a "(Trial)" suffix.
            /// </summary>
            public static DicomTableItem ObservationCategoryCodeSequenceTrial
            {
            	get
            	{
            		return _ObservationCategoryCodeSequenceTrial ?? (_ObservationCategoryCodeSequenceTrial = new DicomTableItem(0x40a167, "Observation Category Code Sequence (Trial)", "ObservationCategoryCodeSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ConceptCodeSequence
            {
            	get
            	{
            		return _ConceptCodeSequence ?? (_ConceptCodeSequence = new DicomTableItem(0x40a168, "Concept Code Sequence", "ConceptCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Element 0xA16A is 41322 in decimal (41216 + 106). It lies between
            /// ConceptCodeSequence at 0xA168 and PurposeOfReferenceCodeSequence at 0xA170.
            /// </summary>
            public static DicomTableItem BibliographicCitationTrial
            {
            	get
            	{
            		return _BibliographicCitationTrial ?? (_BibliographicCitationTrial = new DicomTableItem(0x40a16a, "Bibliographic Citation (Trial)", "BibliographicCitationTrial", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// "Purpose of Reference Code Sequence" capitalises "of" in its keyword, giving
            /// "PurposeOfReferenceCodeSequence".
            /// </summary>
            public static DicomTableItem PurposeOfReferenceCodeSequence
            {
            	get
            	{
            		return _PurposeOfReferenceCodeSequence ?? (_PurposeOfReferenceCodeSequence = new DicomTableItem(0x40a170, "Purpose of Reference Code Sequence", "PurposeOfReferenceCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ObservationUID
            {
            	get
            	{
            		return _ObservationUID ?? (_ObservationUID = new DicomTableItem(0x40a171, "Observation UID", "ObservationUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// ReferencedObservationUIDTrial, ReferencedObservationClassTrial and
            /// ReferencedObjectObservationClassTrial take three consecutive elements, 0xA172 to
            /// 0xA174. The first uses DicomLib.VR.UI and the other two use CS.
            /// </summary>
            public static DicomTableItem ReferencedObservationUIDTrial
            {
            	get
            	{
            		return _ReferencedObservationUIDTrial ?? (_ReferencedObservationUIDTrial = new DicomTableItem(0x40a172, "Referenced Observation UID (Trial)", "ReferencedObservationUIDTrial", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ReferencedObservationClassTrial
            {
            	get
            	{
            		return _ReferencedObservationClassTrial ?? (_ReferencedObservationClassTrial = new DicomTableItem(0x40a173, "Referenced Observation Class (Trial)", "ReferencedObservationClassTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ReferencedObjectObservationClassTrial
            {
            	get
            	{
            		return _ReferencedObjectObservationClassTrial ?? (_ReferencedObjectObservationClassTrial = new DicomTableItem(0x40a174, "Referenced Object Observation Class (Trial)", "ReferencedObjectObservationClassTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Unlike the trial entries around it, this keyword carries no "Trial" suffix, and it
            /// passes DicomLib.VR.US with the integers 1 and 1.
            /// </summary>
            public static DicomTableItem AnnotationGroupNumber
            {
            	get
            	{
            		return _AnnotationGroupNumber ?? (_AnnotationGroupNumber = new DicomTableItem(0x40a180, "Annotation Group Number", "AnnotationGroupNumber", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The observation date and time entries take consecutive elements 0xA192 and 0xA193,
            /// with DicomLib.VR.DA and TM respectively.
            /// </summary>
            public static DicomTableItem ObservationDateTrial
            {
            	get
            	{
            		return _ObservationDateTrial ?? (_ObservationDateTrial = new DicomTableItem(0x40a192, "Observation Date (Trial)", "ObservationDateTrial", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ObservationTimeTrial
            {
            	get
            	{
            		return _ObservationTimeTrial ?? (_ObservationTimeTrial = new DicomTableItem(0x40a193, "Observation Time (Trial)", "ObservationTimeTrial", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem MeasurementAutomationTrial
            {
            	get
            	{
            		return _MeasurementAutomationTrial ?? (_MeasurementAutomationTrial = new DicomTableItem(0x40a194, "Measurement Automation (Trial)", "MeasurementAutomationTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ModifierCodeSequence
            {
            	get
            	{
            		return _ModifierCodeSequence ?? (_ModifierCodeSequence = new DicomTableItem(0x40a195, "Modifier Code Sequence", "ModifierCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The tag jumps from 0xA195 for ModifierCodeSequence to 0xA224 here, and no entries
            /// lie between them.
            /// </summary>
            public static DicomTableItem IdentificationDescriptionTrial
            {
            	get
            	{
            		return _IdentificationDescriptionTrial ?? (_IdentificationDescriptionTrial = new DicomTableItem(0x40a224, "Identification Description (Trial)", "IdentificationDescriptionTrial", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem CoordinatesSetGeometricTypeTrial
            {
            	get
            	{
            		return _CoordinatesSetGeometricTypeTrial ?? (_CoordinatesSetGeometricTypeTrial = new DicomTableItem(0x40a290, "Coordinates Set Geometric Type (Trial)", "CoordinatesSetGeometricTypeTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem AlgorithmCodeSequenceTrial
            {
            	get
            	{
            		return _AlgorithmCodeSequenceTrial ?? (_AlgorithmCodeSequenceTrial = new DicomTableItem(0x40a296, "Algorithm Code Sequence (Trial)", "AlgorithmCodeSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem AlgorithmDescriptionTrial
            {
            	get
            	{
            		return _AlgorithmDescriptionTrial ?? (_AlgorithmDescriptionTrial = new DicomTableItem(0x40a297, "Algorithm Description (Trial)", "AlgorithmDescriptionTrial", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// This is the second and last entry with the integer pair 2 and -2, here combined with
            /// DicomLib.VR.SL.
            /// </summary>
            public static DicomTableItem PixelCoordinatesSetTrial
            {
            	get
            	{
            		return _PixelCoordinatesSetTrial ?? (_PixelCoordinatesSetTrial = new DicomTableItem(0x40a29a, "Pixel Coordinates Set (Trial)", "PixelCoordinatesSetTrial", DicomLib.VR.SL, 2, -2, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// MeasuredValueSequence and NumericValueQualifierCodeSequence take consecutive
            /// elements 0xA300 and 0xA301, and both use DicomLib.VR.SQ.
            /// </summary>
            public static DicomTableItem MeasuredValueSequence
            {
            	get
            	{
            		return _MeasuredValueSequence ?? (_MeasuredValueSequence = new DicomTableItem(0x40a300, "Measured Value Sequence", "MeasuredValueSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem NumericValueQualifierCodeSequence
            {
            	get
            	{
            		return _NumericValueQualifierCodeSequence ?? (_NumericValueQualifierCodeSequence = new DicomTableItem(0x40a301, "Numeric Value Qualifier Code Sequence", "NumericValueQualifierCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem CurrentObserverTrial
            {
            	get
            	{
            		return _CurrentObserverTrial ?? (_CurrentObserverTrial = new DicomTableItem(0x40a307, "Current Observer (Trial)", "CurrentObserverTrial", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Element 0xA30A is 41738 in decimal (41728 + 10). This entry passes DicomLib.VR.DS
            /// with 1 and -1, the same VR and pair as ReferencedTimeOffsets.
            /// </summary>
            public static DicomTableItem NumericValue
            {
            	get
            	{
            		return _NumericValue ?? (_NumericValue = new DicomTableItem(0x40a30a, "Numeric Value", "NumericValue", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ReferencedAccessionSequenceTrial
            {
            	get
            	{
            		return _ReferencedAccessionSequenceTrial ?? (_ReferencedAccessionSequenceTrial = new DicomTableItem(0x40a313, "Referenced Accession Sequence (Trial)", "ReferencedAccessionSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ReportStatusCommentTrial
            {
            	get
            	{
            		return _ReportStatusCommentTrial ?? (_ReportStatusCommentTrial = new DicomTableItem(0x40a33a, "Report Status Comment (Trial)", "ReportStatusCommentTrial", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ProcedureContextSequenceTrial
            {
            	get
            	{
            		return _ProcedureContextSequenceTrial ?? (_ProcedureContextSequenceTrial = new DicomTableItem(0x40a340, "Procedure Context Sequence (Trial)", "ProcedureContextSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// VerbalSourceTrial, AddressTrial and TelephoneNumberTrial take consecutive elements
            /// 0xA352 to 0xA354. Their VRs differ: PN, ST and LO.
            /// </summary>
            public static DicomTableItem VerbalSourceTrial
            {
            	get
            	{
            		return _VerbalSourceTrial ?? (_VerbalSourceTrial = new DicomTableItem(0x40a352, "Verbal Source (Trial)", "VerbalSourceTrial", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem AddressTrial
            {
            	get
            	{
            		return _AddressTrial ?? (_AddressTrial = new DicomTableItem(0x40a353, "Address (Trial)", "AddressTrial", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem TelephoneNumberTrial
            {
            	get
            	{
            		return _TelephoneNumberTrial ?? (_TelephoneNumberTrial = new DicomTableItem(0x40a354, "Telephone Number (Trial)", "TelephoneNumberTrial", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem VerbalSourceIdentifierCodeSequenceTrial
            {
            	get
            	{
            		return _VerbalSourceIdentifierCodeSequenceTrial ?? (_VerbalSourceIdentifierCodeSequenceTrial = new DicomTableItem(0x40a358, "Verbal Source Identifier Code Sequence (Trial)", "VerbalSourceIdentifierCodeSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// PredecessorDocumentsSequence carries no "Trial" suffix and passes DicomLib.VR.SQ
            /// with 1 and 1, as every sequence entry in this class does.
            /// </summary>
            public static DicomTableItem PredecessorDocumentsSequence
            {
            	get
            	{
            		return _PredecessorDocumentsSequence ?? (_PredecessorDocumentsSequence = new DicomTableItem(0x40a360, "Predecessor Documents Sequence", "PredecessorDocumentsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ReferencedRequestSequence
            {
            	get
            	{
            		return _ReferencedRequestSequence ?? (_ReferencedRequestSequence = new DicomTableItem(0x40a370, "Referenced Request Sequence", "ReferencedRequestSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem PerformedProcedureCodeSequence
            {
            	get
            	{
            		return _PerformedProcedureCodeSequence ?? (_PerformedProcedureCodeSequence = new DicomTableItem(0x40a372, "Performed Procedure Code Sequence", "PerformedProcedureCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem CurrentRequestedProcedureEvidenceSequence
            {
            	get
            	{
            		return _CurrentRequestedProcedureEvidenceSequence ?? (_CurrentRequestedProcedureEvidenceSequence = new DicomTableItem(0x40a375, "Current Requested Procedure Evidence Sequence", "CurrentRequestedProcedureEvidenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ReportDetailSequenceTrial
            {
            	get
            	{
            		return _ReportDetailSequenceTrial ?? (_ReportDetailSequenceTrial = new DicomTableItem(0x40a380, "Report Detail Sequence (Trial)", "ReportDetailSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem PertinentOtherEvidenceSequence
            {
            	get
            	{
            		return _PertinentOtherEvidenceSequence ?? (_PertinentOtherEvidenceSequence = new DicomTableItem(0x40a385, "Pertinent Other Evidence Sequence", "PertinentOtherEvidenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Digits stay in place when the keyword is formed: "HL7 Structured Document Reference
            /// Sequence" gives "HL7StructuredDocumentReferenceSequence".
            /// </summary>
            public static DicomTableItem HL7StructuredDocumentReferenceSequence
            {
            	get
            	{
            		return _HL7StructuredDocumentReferenceSequence ?? (_HL7StructuredDocumentReferenceSequence = new DicomTableItem(0x40a390, "HL7 Structured Document Reference Sequence", "HL7StructuredDocumentReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The observation subject trial entries take consecutive elements 0xA402 to 0xA404,
            /// with UI, CS and SQ as their VRs.
            /// </summary>
            public static DicomTableItem ObservationSubjectUIDTrial
            {
            	get
            	{
            		return _ObservationSubjectUIDTrial ?? (_ObservationSubjectUIDTrial = new DicomTableItem(0x40a402, "Observation Subject UID (Trial)", "ObservationSubjectUIDTrial", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ObservationSubjectClassTrial
            {
            	get
            	{
            		return _ObservationSubjectClassTrial ?? (_ObservationSubjectClassTrial = new DicomTableItem(0x40a403, "Observation Subject Class (Trial)", "ObservationSubjectClassTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ObservationSubjectTypeCodeSequenceTrial
            {
            	get
            	{
            		return _ObservationSubjectTypeCodeSequenceTrial ?? (_ObservationSubjectTypeCodeSequenceTrial = new DicomTableItem(0x40a404, "Observation Subject Type Code Sequence (Trial)", "ObservationSubjectTypeCodeSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The flag entries occupy 0xA491 to 0xA494 and then 0xA496, with no entry at 0xA495.
            /// All of them except CompletionFlagDescription, which is LO, use DicomLib.VR.CS.
            /// </summary>
            public static DicomTableItem CompletionFlag
            {
            	get
            	{
            		return _CompletionFlag ?? (_CompletionFlag = new DicomTableItem(0x40a491, "Completion Flag", "CompletionFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem CompletionFlagDescription
            {
            	get
            	{
            		return _CompletionFlagDescription ?? (_CompletionFlagDescription = new DicomTableItem(0x40a492, "Completion Flag Description", "CompletionFlagDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem VerificationFlag
            {
            	get
            	{
            		return _VerificationFlag ?? (_VerificationFlag = new DicomTableItem(0x40a493, "Verification Flag", "VerificationFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ArchiveRequested
            {
            	get
            	{
            		return _ArchiveRequested ?? (_ArchiveRequested = new DicomTableItem(0x40a494, "Archive Requested", "ArchiveRequested", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem PreliminaryFlag
            {
            	get
            	{
            		return _PreliminaryFlag ?? (_PreliminaryFlag = new DicomTableItem(0x40a496, "Preliminary Flag", "PreliminaryFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ContentTemplateSequence
            {
            	get
            	{
            		return _ContentTemplateSequence ?? (_ContentTemplateSequence = new DicomTableItem(0x40a504, "Content Template Sequence", "ContentTemplateSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem IdenticalDocumentsSequence
            {
            	get
            	{
            		return _IdenticalDocumentsSequence ?? (_IdenticalDocumentsSequence = new DicomTableItem(0x40a525, "Identical Documents Sequence", "IdenticalDocumentsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The context flag entries sit at 0xA600, 0xA601 and 0xA603, with no entry at 0xA602.
            /// All three use DicomLib.VR.CS.
            /// </summary>
            public static DicomTableItem ObservationSubjectContextFlagTrial
            {
            	get
            	{
            		return _ObservationSubjectContextFlagTrial ?? (_ObservationSubjectContextFlagTrial = new DicomTableItem(0x40a600, "Observation Subject Context Flag (Trial)", "ObservationSubjectContextFlagTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ObserverContextFlagTrial
            {
            	get
            	{
            		return _ObserverContextFlagTrial ?? (_ObserverContextFlagTrial = new DicomTableItem(0x40a601, "Observer Context Flag (Trial)", "ObserverContextFlagTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem ProcedureContextFlagTrial
            {
            	get
            	{
            		return _ProcedureContextFlagTrial ?? (_ProcedureContextFlagTrial = new DicomTableItem(0x40a603, "Procedure Context Flag (Trial)", "ProcedureContextFlagTrial", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// ContentSequence at 0xA730 is followed by the two trial relationship entries at
            /// 0xA731 and 0xA732, and all three are sequences.
            /// </summary>
            public static DicomTableItem ContentSequence
            {
            	get
            	{
            		return _ContentSequence ?? (_ContentSequence = new DicomTableItem(0x40a730, "Content Sequence", "ContentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem RelationshipSequenceTrial
            {
            	get
            	{
            		return _RelationshipSequenceTrial ?? (_RelationshipSequenceTrial = new DicomTableItem(0x40a731, "Relationship Sequence (Trial)", "RelationshipSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem RelationshipTypeCodeSequenceTrial
            {
            	get
            	{
            		return _RelationshipTypeCodeSequenceTrial ?? (_RelationshipTypeCodeSequenceTrial = new DicomTableItem(0x40a732, "Relationship Type Code Sequence (Trial)", "RelationshipTypeCodeSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem LanguageCodeSequenceTrial
            {
            	get
            	{
            		return _LanguageCodeSequenceTrial ?? (_LanguageCodeSequenceTrial = new DicomTableItem(0x40a744, "Language Code Sequence (Trial)", "LanguageCodeSequenceTrial", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Element 0xA992 is the last tag here whose element begins with 0xA. The next entry
            /// moves on to 0xB020.
            /// </summary>
            public static DicomTableItem UniformResourceLocatorTrial
            {
            	get
            	{
            		return _UniformResourceLocatorTrial ?? (_UniformResourceLocatorTrial = new DicomTableItem(0x40a992, "Uniform Resource Locator (Trial)", "UniformResourceLocatorTrial", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// Element 0xB020 is 45088 in decimal (45056 + 32), still within group 0x0040.
            /// </summary>
            public static DicomTableItem WaveformAnnotationSequence
            {
            	get
            	{
            		return _WaveformAnnotationSequence ?? (_WaveformAnnotationSequence = new DicomTableItem(0x40b020, "Waveform Annotation Sequence", "WaveformAnnotationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// The template entries occupy 0xDB00, 0xDB06, 0xDB07 and 0xDB0B. Element 0xDB00 is
            /// 56064 in decimal.
            /// </summary>
            public static DicomTableItem TemplateIdentifier
            {
            	get
            	{
            		return _TemplateIdentifier ?? (_TemplateIdentifier = new DicomTableItem(0x40db00, "Template Identifier", "TemplateIdentifier", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem TemplateVersion
            {
            	get
            	{
            		// TemplateVersion and TemplateLocalVersion both pass DicomLib.VR.DT, even
            		// though their keywords end in "Version".
            		return _TemplateVersion ?? (_TemplateVersion = new DicomTableItem(0x40db06, "Template Version", "TemplateVersion", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            public static DicomTableItem TemplateLocalVersion
            {
            	get
            	{
            		return _TemplateLocalVersion ?? (_TemplateLocalVersion = new DicomTableItem(0x40db07, "Template Local Version", "TemplateLocalVersion", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
            
            /// <summary>
            /// 0x40db0b is the last and highest tag literal in the class, element 0xDB0B or 56075
            /// in decimal. Like every entry here, it passes DicomTableItem.TagMaskEnum.None as its
            /// tag mask.
            /// </summary>
            public static DicomTableItem TemplateExtensionFlag
            {
            	get
            	{
            		return _TemplateExtensionFlag ?? (_TemplateExtensionFlag = new DicomTableItem(0x40db0b, "Template Extension Flag", "TemplateExtensionFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            	}
            }
        }
    }
}
