namespace Welsario.Dicom.Lib {
    using static Welsario.Dicom.Lib.DicomLib;

    
    /// <summary>
    /// <para>ReferencedBrachyApplicationSetupSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedBrachyApplicationSetupSequence")]
    public class ReferencedBrachyApplicationSetupSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedBrachyApplicationSetupSequence"/> class.</para>
        /// </summary>
        public ReferencedBrachyApplicationSetupSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedBrachyApplicationSetupSequence"/> class.</para>
        /// </summary>
        public ReferencedBrachyApplicationSetupSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedCalculatedDoseReferenceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedCalculatedDoseReferenceSequence")]
    public class ReferencedCalculatedDoseReferenceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedCalculatedDoseReferenceSequence"/> class.</para>
        /// </summary>
        public ReferencedCalculatedDoseReferenceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedCalculatedDoseReferenceSequence"/> class.</para>
        /// </summary>
        public ReferencedCalculatedDoseReferenceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedControlPointSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedControlPointSequence")]
    public class ReferencedControlPointSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedControlPointSequence"/> class.</para>
        /// </summary>
        public ReferencedControlPointSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedControlPointSequence"/> class.</para>
        /// </summary>
        public ReferencedControlPointSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedCurveSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedCurveSequence")]
    public class ReferencedCurveSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedCurveSequence"/> class.</para>
        /// </summary>
        public ReferencedCurveSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedCurveSequence"/> class.</para>
        /// </summary>
        public ReferencedCurveSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedDigitalSignatureSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedDigitalSignatureSequence")]
    public class ReferencedDigitalSignatureSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedDigitalSignatureSequence"/> class.</para>
        /// </summary>
        public ReferencedDigitalSignatureSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedDigitalSignatureSequence"/> class.</para>
        /// </summary>
        public ReferencedDigitalSignatureSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedDoseReferenceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedDoseReferenceSequence")]
    public class ReferencedDoseReferenceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedDoseReferenceSequence"/> class.</para>
        /// </summary>
        public ReferencedDoseReferenceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedDoseReferenceSequence"/> class.</para>
        /// </summary>
        public ReferencedDoseReferenceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedDoseSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedDoseSequence")]
    public class ReferencedDoseSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedDoseSequence"/> class.</para>
        /// </summary>
        public ReferencedDoseSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedDoseSequence"/> class.</para>
        /// </summary>
        public ReferencedDoseSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedFilmBoxSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedFilmBoxSequence")]
    public class ReferencedFilmBoxSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedFilmBoxSequence"/> class.</para>
        /// </summary>
        public ReferencedFilmBoxSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedFilmBoxSequence"/> class.</para>
        /// </summary>
        public ReferencedFilmBoxSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedFractionGroupSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedFractionGroupSequence")]
    public class ReferencedFractionGroupSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedFractionGroupSequence"/> class.</para>
        /// </summary>
        public ReferencedFractionGroupSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedFractionGroupSequence"/> class.</para>
        /// </summary>
        public ReferencedFractionGroupSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedFrameOfReferenceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedFrameOfReferenceSequence")]
    public class ReferencedFrameOfReferenceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedFrameOfReferenceSequence"/> class.</para>
        /// </summary>
        public ReferencedFrameOfReferenceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedFrameOfReferenceSequence"/> class.</para>
        /// </summary>
        public ReferencedFrameOfReferenceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedGeneralPurposeScheduledProcedureStepSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedGeneralPurposeScheduledProcedureStepSequence")]
    public class ReferencedGeneralPurposeScheduledProcedureStepSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedGeneralPurposeScheduledProcedureStepSequence"/> class.</para>
        /// </summary>
        public ReferencedGeneralPurposeScheduledProcedureStepSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedGeneralPurposeScheduledProcedureStepSequence"/> class.</para>
        /// </summary>
        public ReferencedGeneralPurposeScheduledProcedureStepSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedGrayscalePresentationStateSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedGrayscalePresentationStateSequence")]
    public class ReferencedGrayscalePresentationStateSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedGrayscalePresentationStateSequence"/> class.</para>
        /// </summary>
        public ReferencedGrayscalePresentationStateSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedGrayscalePresentationStateSequence"/> class.</para>
        /// </summary>
        public ReferencedGrayscalePresentationStateSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedImageBoxRetSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedImageBoxRetSequence")]
    public class ReferencedImageBoxRetSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageBoxRetSequence"/> class.</para>
        /// </summary>
        public ReferencedImageBoxRetSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageBoxRetSequence"/> class.</para>
        /// </summary>
        public ReferencedImageBoxRetSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedImageEvidenceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedImageEvidenceSequence")]
    public class ReferencedImageEvidenceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageEvidenceSequence"/> class.</para>
        /// </summary>
        public ReferencedImageEvidenceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageEvidenceSequence"/> class.</para>
        /// </summary>
        public ReferencedImageEvidenceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedImageOverlayBoxSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedImageOverlayBoxSequence")]
    public class ReferencedImageOverlayBoxSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageOverlayBoxSequence"/> class.</para>
        /// </summary>
        public ReferencedImageOverlayBoxSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageOverlayBoxSequence"/> class.</para>
        /// </summary>
        public ReferencedImageOverlayBoxSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedImageRealWorldValueMappingSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedImageRealWorldValueMappingSequence")]
    public class ReferencedImageRealWorldValueMappingSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageRealWorldValueMappingSequence"/> class.</para>
        /// </summary>
        public ReferencedImageRealWorldValueMappingSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageRealWorldValueMappingSequence"/> class.</para>
        /// </summary>
        public ReferencedImageRealWorldValueMappingSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedImageSequence (0008,1140)</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedImageSequence")]
    public class ReferencedImageSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>ReferencedSOPClassUID (0008,1150)</para>
        /// </summary>
        [DicomElementAttribute(528720u, VR.UI, ReqType.Type1)]
        public string ReferencedSOPClassUID;
        
        /// <summary>
        /// <para>ReferencedSOPInstanceUID (0008,1155)</para>
        /// </summary>
        [DicomElementAttribute(528725u, VR.UI, ReqType.Type1)]
        public string ReferencedSOPInstanceUID;
        
        /// <summary>
        /// <para>ReferencedFrameNumber (0008,1160)</para>
        /// </summary>
        [DicomElementAttribute(528736u, VR.IS, ReqType.Type1C)]
        public int[] ReferencedFrameNumber;
        
        /// <summary>
        /// <para>ReferencedSegmentNumber (0062,000B)</para>
        /// </summary>
        [DicomElementAttribute(6422539u, VR.US, ReqType.Type1C)]
        public int[] ReferencedSegmentNumber;
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageSequence"/> class.</para>
        /// </summary>
        public ReferencedImageSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedImageSequence"/> class.</para>
        /// </summary>
        public ReferencedImageSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }

    /// <summary>
    /// <para>ReferencedInstanceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedInstanceSequence")]
    public class ReferencedInstanceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedInstanceSequence"/> class.</para>
        /// </summary>
        public ReferencedInstanceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedInstanceSequence"/> class.</para>
        /// </summary>
        public ReferencedInstanceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedInterpretationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedInterpretationSequence")]
    public class ReferencedInterpretationSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedInterpretationSequence"/> class.</para>
        /// </summary>
        public ReferencedInterpretationSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedInterpretationSequence"/> class.</para>
        /// </summary>
        public ReferencedInterpretationSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedMeasuredDoseReferenceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedMeasuredDoseReferenceSequence")]
    public class ReferencedMeasuredDoseReferenceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedMeasuredDoseReferenceSequence"/> class.</para>
        /// </summary>
        public ReferencedMeasuredDoseReferenceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedMeasuredDoseReferenceSequence"/> class.</para>
        /// </summary>
        public ReferencedMeasuredDoseReferenceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedOtherPlaneSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedOtherPlaneSequence")]
    public class ReferencedOtherPlaneSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedOtherPlaneSequence"/> class.</para>
        /// </summary>
        public ReferencedOtherPlaneSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedOtherPlaneSequence"/> class.</para>
        /// </summary>
        public ReferencedOtherPlaneSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedOverlayPlaneSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedOverlayPlaneSequence")]
    public class ReferencedOverlayPlaneSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedOverlayPlaneSequence"/> class.</para>
        /// </summary>
        public ReferencedOverlayPlaneSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedOverlayPlaneSequence"/> class.</para>
        /// </summary>
        public ReferencedOverlayPlaneSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedOverlaySequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedOverlaySequence")]
    public class ReferencedOverlaySequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedOverlaySequence"/> class.</para>
        /// </summary>
        public ReferencedOverlaySequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedOverlaySequence"/> class.</para>
        /// </summary>
        public ReferencedOverlaySequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedPatientAliasSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedPatientAliasSequence")]
    public class ReferencedPatientAliasSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedPatientAliasSequence"/> class.</para>
        /// </summary>
        public ReferencedPatientAliasSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedPatientAliasSequence"/> class.</para>
        /// </summary>
        public ReferencedPatientAliasSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedPatientSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedPatientSequence")]
    public class ReferencedPatientSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedPatientSequence"/> class.</para>
        /// </summary>
        public ReferencedPatientSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedPatientSequence"/> class.</para>
        /// </summary>
        public ReferencedPatientSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedPrintJobSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedPrintJobSequence")]
    public class ReferencedPrintJobSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedPrintJobSequence"/> class.</para>
        /// </summary>
        public ReferencedPrintJobSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedPrintJobSequence"/> class.</para>
        /// </summary>
        public ReferencedPrintJobSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedProcedureStepSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedProcedureStepSequence")]
    public class ReferencedProcedureStepSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedProcedureStepSequence"/> class.</para>
        /// </summary>
        public ReferencedProcedureStepSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedProcedureStepSequence"/> class.</para>
        /// </summary>
        public ReferencedProcedureStepSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedPullStoredPrintJobSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedPullStoredPrintJobSequence")]
    public class ReferencedPullStoredPrintJobSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedPullStoredPrintJobSequence"/> class.</para>
        /// </summary>
        public ReferencedPullStoredPrintJobSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedPullStoredPrintJobSequence"/> class.</para>
        /// </summary>
        public ReferencedPullStoredPrintJobSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedRawDataSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedRawDataSequence")]
    public class ReferencedRawDataSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedRawDataSequence"/> class.</para>
        /// </summary>
        public ReferencedRawDataSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedRawDataSequence"/> class.</para>
        /// </summary>
        public ReferencedRawDataSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedRealWorldValueMappingInstanceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedRealWorldValueMappingInstanceSequence")]
    public class ReferencedRealWorldValueMappingInstanceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedRealWorldValueMappingInstanceSequence"/> class.</para>
        /// </summary>
        public ReferencedRealWorldValueMappingInstanceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedRealWorldValueMappingInstanceSequence"/> class.</para>
        /// </summary>
        public ReferencedRealWorldValueMappingInstanceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedReferenceImageSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedReferenceImageSequence")]
    public class ReferencedReferenceImageSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedReferenceImageSequence"/> class.</para>
        /// </summary>
        public ReferencedReferenceImageSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedReferenceImageSequence"/> class.</para>
        /// </summary>
        public ReferencedReferenceImageSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedRequestSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedRequestSequence")]
    public class ReferencedRequestSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedRequestSequence"/> class.</para>
        /// </summary>
        public ReferencedRequestSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedRequestSequence"/> class.</para>
        /// </summary>
        public ReferencedRequestSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedResultsSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedResultsSequence")]
    public class ReferencedResultsSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedResultsSequence"/> class.</para>
        /// </summary>
        public ReferencedResultsSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedResultsSequence"/> class.</para>
        /// </summary>
        public ReferencedResultsSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedRTPlanSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedRTPlanSequence")]
    public class ReferencedRTPlanSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedRTPlanSequence"/> class.</para>
        /// </summary>
        public ReferencedRTPlanSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedRTPlanSequence"/> class.</para>
        /// </summary>
        public ReferencedRTPlanSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedSeriesSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedSeriesSequence")]
    public class ReferencedSeriesSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>SeriesInstanceUID (0020,000E)</para>
        /// </summary>
        [DicomElementAttribute(2097166u, VR.UI, ReqType.Type1)]
        public string SeriesInstanceUID;

        /// <summary>
        /// <para>ReferencedImageSequence (0008,1140)</para>
        /// </summary>
        [DicomElementAttribute(528704u, VR.SQ, ReqType.Type1)]
        public ReferencedImageSequence[] ReferencedImageSequence;
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedSeriesSequence"/> class.</para>
        /// </summary>
        public ReferencedSeriesSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedSeriesSequence"/> class.</para>
        /// </summary>
        public ReferencedSeriesSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedSetupImageSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedSetupImageSequence")]
    public class ReferencedSetupImageSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedSetupImageSequence"/> class.</para>
        /// </summary>
        public ReferencedSetupImageSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedSetupImageSequence"/> class.</para>
        /// </summary>
        public ReferencedSetupImageSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedSOPInstanceMACSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedSOPInstanceMACSequence")]
    public class ReferencedSOPInstanceMACSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedSOPInstanceMACSequence"/> class.</para>
        /// </summary>
        public ReferencedSOPInstanceMACSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedSOPInstanceMACSequence"/> class.</para>
        /// </summary>
        public ReferencedSOPInstanceMACSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedSpatialRegistrationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedSpatialRegistrationSequence")]
    public class ReferencedSpatialRegistrationSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedSpatialRegistrationSequence"/> class.</para>
        /// </summary>
        public ReferencedSpatialRegistrationSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedSpatialRegistrationSequence"/> class.</para>
        /// </summary>
        public ReferencedSpatialRegistrationSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedStandaloneSOPInstanceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedStandaloneSOPInstanceSequence")]
    public class ReferencedStandaloneSOPInstanceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStandaloneSOPInstanceSequence"/> class.</para>
        /// </summary>
        public ReferencedStandaloneSOPInstanceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStandaloneSOPInstanceSequence"/> class.</para>
        /// </summary>
        public ReferencedStandaloneSOPInstanceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedStorageMediaSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedStorageMediaSequence")]
    public class ReferencedStorageMediaSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStorageMediaSequence"/> class.</para>
        /// </summary>
        public ReferencedStorageMediaSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStorageMediaSequence"/> class.</para>
        /// </summary>
        public ReferencedStorageMediaSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedStoredPrintSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedStoredPrintSequence")]
    public class ReferencedStoredPrintSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStoredPrintSequence"/> class.</para>
        /// </summary>
        public ReferencedStoredPrintSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStoredPrintSequence"/> class.</para>
        /// </summary>
        public ReferencedStoredPrintSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedStructureSetSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedStructureSetSequence")]
    public class ReferencedStructureSetSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStructureSetSequence"/> class.</para>
        /// </summary>
        public ReferencedStructureSetSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStructureSetSequence"/> class.</para>
        /// </summary>
        public ReferencedStructureSetSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedStudyComponentSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedStudyComponentSequence")]
    public class ReferencedStudyComponentSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStudyComponentSequence"/> class.</para>
        /// </summary>
        public ReferencedStudyComponentSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStudyComponentSequence"/> class.</para>
        /// </summary>
        public ReferencedStudyComponentSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedStudySequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedStudySequence")]
    public class ReferencedStudySequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStudySequence"/> class.</para>
        /// </summary>
        public ReferencedStudySequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedStudySequence"/> class.</para>
        /// </summary>
        public ReferencedStudySequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedTreatmentRecordSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedTreatmentRecordSequence")]
    public class ReferencedTreatmentRecordSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedTreatmentRecordSequence"/> class.</para>
        /// </summary>
        public ReferencedTreatmentRecordSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedTreatmentRecordSequence"/> class.</para>
        /// </summary>
        public ReferencedTreatmentRecordSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedVerificationImageSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedVerificationImageSequence")]
    public class ReferencedVerificationImageSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedVerificationImageSequence"/> class.</para>
        /// </summary>
        public ReferencedVerificationImageSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedVerificationImageSequence"/> class.</para>
        /// </summary>
        public ReferencedVerificationImageSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedVisitSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedVisitSequence")]
    public class ReferencedVisitSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedVisitSequence"/> class.</para>
        /// </summary>
        public ReferencedVisitSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedVisitSequence"/> class.</para>
        /// </summary>
        public ReferencedVisitSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedVOILUTBoxSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedVOILUTBoxSequence")]
    public class ReferencedVOILUTBoxSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedVOILUTBoxSequence"/> class.</para>
        /// </summary>
        public ReferencedVOILUTBoxSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedVOILUTBoxSequence"/> class.</para>
        /// </summary>
        public ReferencedVOILUTBoxSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferencedWaveformSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferencedWaveformSequence")]
    public class ReferencedWaveformSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedWaveformSequence"/> class.</para>
        /// </summary>
        public ReferencedWaveformSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferencedWaveformSequence"/> class.</para>
        /// </summary>
        public ReferencedWaveformSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ReferringPhysicianIdentificationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ReferringPhysicianIdentificationSequence")]
    public class ReferringPhysicianIdentificationSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferringPhysicianIdentificationSequence"/> class.</para>
        /// </summary>
        public ReferringPhysicianIdentificationSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ReferringPhysicianIdentificationSequence"/> class.</para>
        /// </summary>
        public ReferringPhysicianIdentificationSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RefractiveStateSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RefractiveStateSequence")]
    public class RefractiveStateSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RefractiveStateSequence"/> class.</para>
        /// </summary>
        public RefractiveStateSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RefractiveStateSequence"/> class.</para>
        /// </summary>
        public RefractiveStateSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RegistrationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RegistrationSequence")]
    public class RegistrationSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RegistrationSequence"/> class.</para>
        /// </summary>
        public RegistrationSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RegistrationSequence"/> class.</para>
        /// </summary>
        public RegistrationSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RegistrationTypeCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RegistrationTypeCodeSequence")]
    public class RegistrationTypeCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RegistrationTypeCodeSequence"/> class.</para>
        /// </summary>
        public RegistrationTypeCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RegistrationTypeCodeSequence"/> class.</para>
        /// </summary>
        public RegistrationTypeCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RelatedRTROIObservationsSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RelatedRTROIObservationsSequence")]
    public class RelatedRTROIObservationsSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RelatedRTROIObservationsSequence"/> class.</para>
        /// </summary>
        public RelatedRTROIObservationsSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RelatedRTROIObservationsSequence"/> class.</para>
        /// </summary>
        public RelatedRTROIObservationsSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RelatedSeriesSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RelatedSeriesSequence")]
    public class RelatedSeriesSequence : DicomSequence
    {

        /// <summary>
        /// <para>StudyInstanceUID (0020,000D)</para>
        /// </summary>
        [DicomElementAttribute(2097165u, VR.UI, ReqType.Type1)]
        public string StudyInstanceUID;

        /// <summary>
        /// <para>SeriesInstanceUID (0020,000E)</para>
        /// </summary>
        [DicomElementAttribute(2097166u, VR.UI, ReqType.Type1)]
        public string SeriesInstanceUID;
        
        /// <summary>
        /// <para>PurposeOfReferenceCodeSequence (0040,A170)</para>
        /// </summary>
        [DicomElementAttribute(4235632u, VR.SQ, ReqType.Type2)]
        public DicomDataSet[] PurposeOfReferenceCodeSequence;
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RelatedSeriesSequence"/> class.</para>
        /// </summary>
        public RelatedSeriesSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RelatedSeriesSequence"/> class.</para>
        /// </summary>
        public RelatedSeriesSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RelativeImagePositionCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RelativeImagePositionCodeSequence")]
    public class RelativeImagePositionCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RelativeImagePositionCodeSequence"/> class.</para>
        /// </summary>
        public RelativeImagePositionCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RelativeImagePositionCodeSequence"/> class.</para>
        /// </summary>
        public RelativeImagePositionCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RelevantInformationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RelevantInformationSequence")]
    public class RelevantInformationSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RelevantInformationSequence"/> class.</para>
        /// </summary>
        public RelevantInformationSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RelevantInformationSequence"/> class.</para>
        /// </summary>
        public RelevantInformationSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RequestAttributesSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RequestAttributesSequence")]
    public class RequestAttributesSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RequestAttributesSequence"/> class.</para>
        /// </summary>
        public RequestAttributesSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RequestAttributesSequence"/> class.</para>
        /// </summary>
        public RequestAttributesSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RequestedProcedureCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RequestedProcedureCodeSequence")]
    public class RequestedProcedureCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RequestedProcedureCodeSequence"/> class.</para>
        /// </summary>
        public RequestedProcedureCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RequestedProcedureCodeSequence"/> class.</para>
        /// </summary>
        public RequestedProcedureCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RequestedSubsequentWorkitemCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RequestedSubsequentWorkitemCodeSequence")]
    public class RequestedSubsequentWorkitemCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RequestedSubsequentWorkitemCodeSequence"/> class.</para>
        /// </summary>
        public RequestedSubsequentWorkitemCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RequestedSubsequentWorkitemCodeSequence"/> class.</para>
        /// </summary>
        public RequestedSubsequentWorkitemCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RequestingPhysicianIdentificationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RequestingPhysicianIdentificationSequence")]
    public class RequestingPhysicianIdentificationSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RequestingPhysicianIdentificationSequence"/> class.</para>
        /// </summary>
        public RequestingPhysicianIdentificationSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RequestingPhysicianIdentificationSequence"/> class.</para>
        /// </summary>
        public RequestingPhysicianIdentificationSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ResultingGeneralPurposePerformedProcedureStepsSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ResultingGeneralPurposePerformedProcedureStepsSequence")]
    public class ResultingGeneralPurposePerformedProcedureStepsSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ResultingGeneralPurposePerformedProcedureStepsSequence"/> class.</para>
        /// </summary>
        public ResultingGeneralPurposePerformedProcedureStepsSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ResultingGeneralPurposePerformedProcedureStepsSequence"/> class.</para>
        /// </summary>
        public ResultingGeneralPurposePerformedProcedureStepsSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ResultsDistributionListSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ResultsDistributionListSequence")]
    public class ResultsDistributionListSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ResultsDistributionListSequence"/> class.</para>
        /// </summary>
        public ResultsDistributionListSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ResultsDistributionListSequence"/> class.</para>
        /// </summary>
        public ResultsDistributionListSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RightImageSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RightImageSequence")]
    public class RightImageSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RightImageSequence"/> class.</para>
        /// </summary>
        public RightImageSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RightImageSequence"/> class.</para>
        /// </summary>
        public RightImageSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ROIContourSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ROIContourSequence")]
    public class ROIContourSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ROIContourSequence"/> class.</para>
        /// </summary>
        public ROIContourSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ROIContourSequence"/> class.</para>
        /// </summary>
        public ROIContourSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ROIPhysicalPropertiesSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ROIPhysicalPropertiesSequence")]
    public class ROIPhysicalPropertiesSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ROIPhysicalPropertiesSequence"/> class.</para>
        /// </summary>
        public ROIPhysicalPropertiesSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ROIPhysicalPropertiesSequence"/> class.</para>
        /// </summary>
        public ROIPhysicalPropertiesSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RotationInformationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RotationInformationSequence")]
    public class RotationInformationSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RotationInformationSequence"/> class.</para>
        /// </summary>
        public RotationInformationSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RotationInformationSequence"/> class.</para>
        /// </summary>
        public RotationInformationSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RTDoseROISequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RTDoseROISequence")]
    public class RTDoseROISequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTDoseROISequence"/> class.</para>
        /// </summary>
        public RTDoseROISequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTDoseROISequence"/> class.</para>
        /// </summary>
        public RTDoseROISequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RTReferencedSeriesSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RTReferencedSeriesSequence")]
    public class RTReferencedSeriesSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTReferencedSeriesSequence"/> class.</para>
        /// </summary>
        public RTReferencedSeriesSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTReferencedSeriesSequence"/> class.</para>
        /// </summary>
        public RTReferencedSeriesSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RTReferencedStudySequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RTReferencedStudySequence")]
    public class RTReferencedStudySequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTReferencedStudySequence"/> class.</para>
        /// </summary>
        public RTReferencedStudySequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTReferencedStudySequence"/> class.</para>
        /// </summary>
        public RTReferencedStudySequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RTRelatedROISequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RTRelatedROISequence")]
    public class RTRelatedROISequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTRelatedROISequence"/> class.</para>
        /// </summary>
        public RTRelatedROISequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTRelatedROISequence"/> class.</para>
        /// </summary>
        public RTRelatedROISequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RTROIIdentificationCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RTROIIdentificationCodeSequence")]
    public class RTROIIdentificationCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTROIIdentificationCodeSequence"/> class.</para>
        /// </summary>
        public RTROIIdentificationCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTROIIdentificationCodeSequence"/> class.</para>
        /// </summary>
        public RTROIIdentificationCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>RTROIObservationsSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"RTROIObservationsSequence")]
    public class RTROIObservationsSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTROIObservationsSequence"/> class.</para>
        /// </summary>
        public RTROIObservationsSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="RTROIObservationsSequence"/> class.</para>
        /// </summary>
        public RTROIObservationsSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledActionDicomTableItemCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledActionDicomTableItemCodeSequence")]
    public class ScheduledActionDicomTableItemCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledActionDicomTableItemCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledActionDicomTableItemCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledActionDicomTableItemCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledActionDicomTableItemCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledHumanPerformersSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledHumanPerformersSequence")]
    public class ScheduledHumanPerformersSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledHumanPerformersSequence"/> class.</para>
        /// </summary>
        public ScheduledHumanPerformersSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledHumanPerformersSequence"/> class.</para>
        /// </summary>
        public ScheduledHumanPerformersSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledPerformingPhysicianIdentificationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledPerformingPhysicianIdentificationSequence")]
    public class ScheduledPerformingPhysicianIdentificationSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledPerformingPhysicianIdentificationSequence"/> class.</para>
        /// </summary>
        public ScheduledPerformingPhysicianIdentificationSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledPerformingPhysicianIdentificationSequence"/> class.</para>
        /// </summary>
        public ScheduledPerformingPhysicianIdentificationSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledProcedureStepSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledProcedureStepSequence")]
    public class ScheduledProcedureStepSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledProcedureStepSequence"/> class.</para>
        /// </summary>
        public ScheduledProcedureStepSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledProcedureStepSequence"/> class.</para>
        /// </summary>
        public ScheduledProcedureStepSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledProcessingApplicationsCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledProcessingApplicationsCodeSequence")]
    public class ScheduledProcessingApplicationsCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledProcessingApplicationsCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledProcessingApplicationsCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledProcessingApplicationsCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledProcessingApplicationsCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledStationClassCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledStationClassCodeSequence")]
    public class ScheduledStationClassCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledStationClassCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledStationClassCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledStationClassCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledStationClassCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledStationGeographicLocationCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledStationGeographicLocationCodeSequence")]
    public class ScheduledStationGeographicLocationCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledStationGeographicLocationCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledStationGeographicLocationCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledStationGeographicLocationCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledStationGeographicLocationCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledStationNameCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledStationNameCodeSequence")]
    public class ScheduledStationNameCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledStationNameCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledStationNameCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledStationNameCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledStationNameCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledStepAttributesSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledStepAttributesSequence")]
    public class ScheduledStepAttributesSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledStepAttributesSequence"/> class.</para>
        /// </summary>
        public ScheduledStepAttributesSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledStepAttributesSequence"/> class.</para>
        /// </summary>
        public ScheduledStepAttributesSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ScheduledWorkitemCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ScheduledWorkitemCodeSequence")]
    public class ScheduledWorkitemCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledWorkitemCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledWorkitemCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ScheduledWorkitemCodeSequence"/> class.</para>
        /// </summary>
        public ScheduledWorkitemCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SelectorCodeSequenceValue</para>
    /// </summary>
    [DicomSequenceAttribute(@"SelectorCodeSequenceValue")]
    public class SelectorCodeSequenceValue : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SelectorCodeSequenceValue"/> class.</para>
        /// </summary>
        public SelectorCodeSequenceValue() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SelectorCodeSequenceValue"/> class.</para>
        /// </summary>
        public SelectorCodeSequenceValue(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SequenceOfUltrasoundRegions</para>
    /// </summary>
    [DicomSequenceAttribute(@"SequenceOfUltrasoundRegions")]
    public class SequenceOfUltrasoundRegions : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SequenceOfUltrasoundRegions"/> class.</para>
        /// </summary>
        public SequenceOfUltrasoundRegions() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SequenceOfUltrasoundRegions"/> class.</para>
        /// </summary>
        public SequenceOfUltrasoundRegions(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SetupDeviceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SetupDeviceSequence")]
    public class SetupDeviceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SetupDeviceSequence"/> class.</para>
        /// </summary>
        public SetupDeviceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SetupDeviceSequence"/> class.</para>
        /// </summary>
        public SetupDeviceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SharedFunctionalGroupsSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SharedFunctionalGroupsSequence")]
    public class SharedFunctionalGroupsSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SharedFunctionalGroupsSequence"/> class.</para>
        /// </summary>
        public SharedFunctionalGroupsSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SharedFunctionalGroupsSequence"/> class.</para>
        /// </summary>
        public SharedFunctionalGroupsSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>ShieldingDeviceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ShieldingDeviceSequence")]
    public class ShieldingDeviceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ShieldingDeviceSequence"/> class.</para>
        /// </summary>
        public ShieldingDeviceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ShieldingDeviceSequence"/> class.</para>
        /// </summary>
        public ShieldingDeviceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SoftcopyVOILUTSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SoftcopyVOILUTSequence")]
    public class SoftcopyVOILUTSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SoftcopyVOILUTSequence"/> class.</para>
        /// </summary>
        public SoftcopyVOILUTSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SoftcopyVOILUTSequence"/> class.</para>
        /// </summary>
        public SoftcopyVOILUTSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SortingOperationsSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SortingOperationsSequence")]
    public class SortingOperationsSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SortingOperationsSequence"/> class.</para>
        /// </summary>
        public SortingOperationsSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SortingOperationsSequence"/> class.</para>
        /// </summary>
        public SortingOperationsSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SourceHangingProtocolSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SourceHangingProtocolSequence")]
    public class SourceHangingProtocolSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceHangingProtocolSequence"/> class.</para>
        /// </summary>
        public SourceHangingProtocolSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceHangingProtocolSequence"/> class.</para>
        /// </summary>
        public SourceHangingProtocolSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SourceImageEvidenceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SourceImageEvidenceSequence")]
    public class SourceImageEvidenceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceImageEvidenceSequence"/> class.</para>
        /// </summary>
        public SourceImageEvidenceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceImageEvidenceSequence"/> class.</para>
        /// </summary>
        public SourceImageEvidenceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SourceImageSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SourceImageSequence")]
    public class SourceImageSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>ReferencedSOPClassUID (0008,1150)</para>
        /// </summary>
        [DicomElementAttribute(528720u, VR.UI, ReqType.Type1)]
        public string ReferencedSOPClassUID;
        
        /// <summary>
        /// <para>ReferencedSOPInstanceUID (0008,1155)</para>
        /// </summary>
        [DicomElementAttribute(528725u, VR.UI, ReqType.Type1)]
        public string ReferencedSOPInstanceUID;
        
        /// <summary>
        /// <para>ReferencedFrameNumber (0008,1160)</para>
        /// </summary>
        [DicomElementAttribute(528736u, VR.IS, ReqType.Type3)]
        public int[] ReferencedFrameNumber;
        
        /// <summary>
        /// <para>ReferencedSegmentNumber (0062,000B)</para>
        /// </summary>
        [DicomElementAttribute(6422539u, VR.US, ReqType.Type3)]
        public int[] ReferencedSegmentNumber;
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceImageSequence"/> class.</para>
        /// </summary>
        public SourceImageSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceImageSequence"/> class.</para>
        /// </summary>
        public SourceImageSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SourceInstanceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SourceInstanceSequence")]
    public class SourceInstanceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceInstanceSequence"/> class.</para>
        /// </summary>
        public SourceInstanceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceInstanceSequence"/> class.</para>
        /// </summary>
        public SourceInstanceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SourceSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SourceSequence")]
    public class SourceSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceSequence"/> class.</para>
        /// </summary>
        public SourceSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceSequence"/> class.</para>
        /// </summary>
        public SourceSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SourceWaveformSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SourceWaveformSequence")]
    public class SourceWaveformSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceWaveformSequence"/> class.</para>
        /// </summary>
        public SourceWaveformSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SourceWaveformSequence"/> class.</para>
        /// </summary>
        public SourceWaveformSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SpecificAbsorptionRateSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SpecificAbsorptionRateSequence")]
    public class SpecificAbsorptionRateSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SpecificAbsorptionRateSequence"/> class.</para>
        /// </summary>
        public SpecificAbsorptionRateSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SpecificAbsorptionRateSequence"/> class.</para>
        /// </summary>
        public SpecificAbsorptionRateSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SpecimenSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SpecimenSequence")]
    public class SpecimenSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SpecimenSequence"/> class.</para>
        /// </summary>
        public SpecimenSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SpecimenSequence"/> class.</para>
        /// </summary>
        public SpecimenSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>SpecimenTypeCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"SpecimenTypeCodeSequence")]
    public class SpecimenTypeCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SpecimenTypeCodeSequence"/> class.</para>
        /// </summary>
        public SpecimenTypeCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SpecimenTypeCodeSequence"/> class.</para>
        /// </summary>
        public SpecimenTypeCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>StageCodeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"StageCodeSequence")]
    public class StageCodeSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="StageCodeSequence"/> class.</para>
        /// </summary>
        public StageCodeSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="StageCodeSequence"/> class.</para>
        /// </summary>
        public StageCodeSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
    
    /// <summary>
    /// <para>StereoPairsSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"StereoPairsSequence")]
    public class StereoPairsSequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="StereoPairsSequence"/> class.</para>
        /// </summary>
        public StereoPairsSequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="StereoPairsSequence"/> class.</para>
        /// </summary>
        public StereoPairsSequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }

    /// <summary>
    /// <para>StructureSetROISequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"StructureSetROISequence")]
    public class StructureSetROISequence : DicomSequence
    {
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="StructureSetROISequence"/> class.</para>
        /// </summary>
        public StructureSetROISequence() : 
                base() {
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="StructureSetROISequence"/> class.</para>
        /// </summary>
        public StructureSetROISequence(DicomDataSet dataset) : 
                base(dataset) {
        }
    }
}
