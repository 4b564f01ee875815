/*
 * Declares the contracts that let DICOM information objects move to and from a DicomDataSet and
 * expose their contents one module at a time. IDicomSerializable covers that exchange: ToDataSet
 * returns a dataset, the UpdateDataSet overloads take a dataset the caller supplies and return
 * nothing, and SetFromDataSet takes a dataset as input. Every other interface declares exactly one
 * read-write property typed with a module class. An object advertises each module it carries by
 * implementing the matching interface, and code that needs one module can accept that interface
 * instead of a concrete object type. None of these interfaces holds state or fixes an order of
 * calls, so those rules are left to the implementing classes.
 */
namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// None of the four members has a body, so an implementing class must supply all of them, even
    /// if it only ever exports and never reads a dataset back.
    /// </summary>
    public interface IDicomSerializable
    {
        #region Public Methods

        /// <summary>
        /// The dataset is returned rather than passed in, so the implementer decides where it comes
        /// from; this contract does not promise a fresh instance on each call.
        /// </summary>
        DicomDataSet ToDataSet();

        /// <summary>
        /// Short overload with no check flag and no signing choice; which values, if any, it
        /// forwards to the three-parameter overload is up to each implementer, so callers should
        /// not assume it matches any particular call of that overload.
        /// </summary>
        void UpdateDataSet(DicomDataSet dataset);

        /// <summary>
        /// In DICOM terms, Type 1 attributes are those the standard requires to be present with a
        /// value. checkType1 is a plain bool, while signed is bool?, so callers may also pass null
        /// for it; what null selects is defined by the implementation, not here.
        /// </summary>
        void UpdateDataSet(DicomDataSet dataset, bool checkType1,
            bool? signed);

        /// <summary>
        /// Works in the opposite direction from the update methods: the dataset is the input.
        /// Nothing is returned, so a caller sees what was read only through the implementer's own
        /// members, such as the module properties declared below.
        /// </summary>
        void SetFromDataSet(DicomDataSet dataset);

        #endregion
    }

    /// <summary>
    /// Shape repeated by every module interface from here on: one property with both get and set,
    /// so holders can read a module and also swap in another instance. The interface sets no rule
    /// against assigning null, so readers of these properties cannot rely on a non-null value from
    /// the contract alone.
    /// </summary>
    public interface IDisplayShutterModule
    {
        #region Properties

        DisplayShutterModule DisplayShutter { get; set; }

        #endregion
    }

    /// <summary>
    /// No module interface extends IDicomSerializable or any other interface. Each one must
    /// therefore be listed on its own in an implementing class's base list, and moving from one
    /// module interface to another on the same object needs a runtime type check.
    /// </summary>
    public interface IDisplayedAreaModule
    {
        #region Properties

        DisplayedAreaModule DisplayedArea { get; set; }

        #endregion
    }

    /// <summary>
    /// The enhanced image interfaces for CT, MR and XA/XRF have no link to the plain ones such as
    /// IMRImageModule, so an object may implement either kind, both, or neither.
    /// </summary>
    public interface IEnhancedCTImageModule
    {
        #region Properties

        EnhancedCTImageModule EnhancedCTImage { get; set; }

        #endregion
    }

    public interface IEnhancedContrastModule
    {
        #region Properties

        EnhancedContrastModule EnhancedContrast { get; set; }

        #endregion
    }

    public interface IEnhancedGeneralEquipmentModule
    {
        #region Properties

        EnhancedGeneralEquipmentModule EnhancedGeneralEquipment { get; set; }

        #endregion
    }

    public interface IEnhancedMRImageModule
    {
        #region Properties

        EnhancedMRImageModule EnhancedMRImage { get; set; }

        #endregion
    }

    public interface IEnhancedXAXRFImageModule
    {
        #region Properties

        EnhancedXAXRFImageModule EnhancedXAXRFImage { get; set; }

        #endregion
    }

    public interface IEquipmentModule
    {
        #region Properties

        EquipmentModule Equipment { get; set; }

        #endregion
    }

    /// <summary>
    /// Same single-property shape as its neighbours; the declaration is split over two lines only
    /// for width, and the name is used as it stands.
    /// </summary>
    public interface IFakeModuleForReferencedImageSequenceModule
    {
        #region Properties

        FakeModuleForReferencedImageSequenceModule
            FakeModuleForReferencedImageSequence { get; set; }

        #endregion
    }

    public interface IFramePointersModule
    {
        #region Properties

        FramePointersModule FramePointers { get; set; }

        #endregion
    }

    /// <summary>
    /// Names here keep the exact casing of their module classes, so FrameofReference must be
    /// spelled with a lower-case o wherever it is used.
    /// </summary>
    public interface IFrameofReferenceModule
    {
        #region Properties

        FrameofReferenceModule FrameofReference { get; set; }

        #endregion
    }

    public interface IGeneralAnatomyMacroModule
    {
        #region Properties

        GeneralAnatomyMacroModule GeneralAnatomyMacro { get; set; }

        #endregion
    }

    public interface IGraphicAnnotationModule
    {
        #region Properties

        GraphicAnnotationModule GraphicAnnotation { get; set; }

        #endregion
    }

    public interface IGraphicLayerModule
    {
        #region Properties

        GraphicLayerModule GraphicLayer { get; set; }

        #endregion
    }

    public interface IImageHistogramModule
    {
        #region Properties

        ImageHistogramModule ImageHistogram { get; set; }

        #endregion
    }

    public interface IImageModule
    {
        #region Properties

        ImageModule Image { get; set; }

        #endregion
    }

    /// <summary>
    /// Separate from INMImagePixelModule and IImageModule, so one class can carry several
    /// pixel-related modules, each behind its own property name.
    /// </summary>
    public interface IImagePixelModule
    {
        #region Properties

        ImagePixelModule ImagePixel { get; set; }

        #endregion
    }

    public interface IImagePlaneModule
    {
        #region Properties

        ImagePlaneModule ImagePlane { get; set; }

        #endregion
    }

    public interface IInterventionModule
    {
        #region Properties

        InterventionModule Intervention { get; set; }

        #endregion
    }

    public interface IIntraoralImageModule
    {
        #region Properties

        IntraoralImageModule IntraoralImage { get; set; }

        #endregion
    }

    public interface IIntraoralSeriesModule
    {
        #region Properties

        IntraoralSeriesModule IntraoralSeries { get; set; }

        #endregion
    }

    public interface IMRImageModule
    {
        #region Properties

        MRImageModule MRImage { get; set; }

        #endregion
    }

    public interface IMRPulseSequenceModule
    {
        #region Properties

        MRPulseSequenceModule MRPulseSequence { get; set; }

        #endregion
    }

    public interface IMRSeriesModule
    {
        #region Properties

        MRSeriesModule MRSeries { get; set; }

        #endregion
    }

    public interface IMammographyImageModule
    {
        #region Properties

        MammographyImageModule MammographyImage { get; set; }

        #endregion
    }

    public interface IMammographySeriesModule
    {
        #region Properties

        MammographySeriesModule MammographySeries { get; set; }

        #endregion
    }

    public interface IMaskModule
    {
        #region Properties

        MaskModule Mask { get; set; }

        #endregion
    }

    public interface IModalityLUTModule
    {
        #region Properties

        ModalityLUTModule ModalityLUT { get; set; }

        #endregion
    }

    /// <summary>
    /// MultiFrame and Multiframe are different spellings used by different interfaces in this file.
    /// Because C# names are case-sensitive, mixing them up causes a compile error rather than
    /// binding to the wrong member.
    /// </summary>
    public interface IMultiFrameModule
    {
        #region Properties

        MultiFrameModule MultiFrame { get; set; }

        #endregion
    }

    public interface IMultiVoxImageModule
    {
        #region Properties

        MultiVoxImageModule MultiVoxImage { get; set; }

        #endregion
    }

    public interface IMultiVoxMultiFrameImageModule
    {
        #region Properties

        MultiVoxMultiFrameImageModule MultiVoxMultiFrameImage { get; set; }

        #endregion
    }

    /// <summary>
    /// Dimension, functional group and overlay data for multi-frame objects sit in three separate
    /// interfaces. An implementer can expose any subset of them.
    /// </summary>
    public interface IMultiframeDimensionModule
    {
        #region Properties

        MultiframeDimensionModule MultiframeDimension { get; set; }

        #endregion
    }

    public interface IMultiframeFunctionalGroupsModule
    {
        #region Properties

        MultiframeFunctionalGroupsModule MultiframeFunctionalGroups { get; set; }

        #endregion
    }

    public interface IMultiframeOverlayModule
    {
        #region Properties

        MultiframeOverlayModule MultiframeOverlay { get; set; }

        #endregion
    }

    public interface INMDetectorModule
    {
        #region Properties

        NMDetectorModule NMDetector { get; set; }

        #endregion
    }

    /// <summary>
    /// The NM interfaces share no common base, so code that wants every NM module present on an
    /// object has to test for each interface on its own.
    /// </summary>
    public interface INMImageModule
    {
        #region Properties

        NMImageModule NMImage { get; set; }

        #endregion
    }

    public interface INMImagePixelModule
    {
        #region Properties

        NMImagePixelModule NMImagePixel { get; set; }

        #endregion
    }

    public interface INMIsotopeModule
    {
        #region Properties

        NMIsotopeModule NMIsotope { get; set; }

        #endregion
    }

    public interface INMMultiframeModule
    {
        #region Properties

        NMMultiframeModule NMMultiframe { get; set; }

        #endregion
    }

    public interface INMMultigatedAcquisitionModule
    {
        #region Properties

        NMMultigatedAcquisitionModule NMMultigatedAcquisition { get; set; }

        #endregion
    }

    public interface INMPETPatientOrientationModule
    {
        #region Properties

        NMPETPatientOrientationModule NMPETPatientOrientation { get; set; }

        #endregion
    }

    public interface INMPhaseModule
    {
        #region Properties

        NMPhaseModule NMPhase { get; set; }

        #endregion
    }

    public interface INMReconstructionModule
    {
        #region Properties

        NMReconstructionModule NMReconstruction { get; set; }

        #endregion
    }

    public interface INMTOMOAcquisitionModule
    {
        #region Properties

        NMTOMOAcquisitionModule NMTOMOAcquisition { get; set; }

        #endregion
    }

    public interface IOcularRegionImagedModule
    {
        #region Properties

        OcularRegionImagedModule OcularRegionImaged { get; set; }

        #endregion
    }

    public interface IOphthalmicPhotographicParametersModule
    {
        #region Properties

        OphthalmicPhotographicParametersModule
            OphthalmicPhotographicParameters { get; set; }

        #endregion
    }

    public interface IOphthalmicPhotographyAcquisitionParametersModule
    {
        #region Properties

        OphthalmicPhotographyAcquisitionParametersModule
            OphthalmicPhotographyAcquisitionParameters { get; set; }

        #endregion
    }

    public interface IOphthalmicPhotographyImageModule
    {
        #region Properties

        OphthalmicPhotographyImageModule OphthalmicPhotographyImage { get; set; }

        #endregion
    }

    public interface IOphthalmicPhotographySeriesModule
    {
        #region Properties

        OphthalmicPhotographySeriesModule OphthalmicPhotographySeries
        { get; set; }

        #endregion
    }

    public interface IOverlayActivationModule
    {
        #region Properties

        OverlayActivationModule OverlayActivation { get; set; }

        #endregion
    }

    /// <summary>
    /// The numbered overlay interfaces and the unnumbered IOverlayPlaneModule each give a distinct
    /// property name. C# lets a class implement a given interface only once, so these separate
    /// interfaces are what let one object expose several overlay plane modules side by side. They
    /// appear in text order of their names, which is why 10 to 16 come before 1.
    /// </summary>
    public interface IOverlayPlane10Module
    {
        #region Properties

        OverlayPlane10Module OverlayPlane10 { get; set; }

        #endregion
    }

    public interface IOverlayPlane11Module
    {
        #region Properties

        OverlayPlane11Module OverlayPlane11 { get; set; }

        #endregion
    }

    public interface IOverlayPlane12Module
    {
        #region Properties

        OverlayPlane12Module OverlayPlane12 { get; set; }

        #endregion
    }

    public interface IOverlayPlane13Module
    {
        #region Properties

        OverlayPlane13Module OverlayPlane13 { get; set; }

        #endregion
    }

    public interface IOverlayPlane14Module
    {
        #region Properties

        OverlayPlane14Module OverlayPlane14 { get; set; }

        #endregion
    }

    public interface IOverlayPlane15Module
    {
        #region Properties

        OverlayPlane15Module OverlayPlane15 { get; set; }

        #endregion
    }

    public interface IOverlayPlane16Module
    {
        #region Properties

        OverlayPlane16Module OverlayPlane16 { get; set; }

        #endregion
    }

    /// <summary>
    /// Plane 1 sits after 16 only because of text ordering; nothing in these declarations makes it
    /// rank first or link it to another plane.
    /// </summary>
    public interface IOverlayPlane1Module
    {
        #region Properties

        OverlayPlane1Module OverlayPlane1 { get; set; }

        #endregion
    }

    public interface IOverlayPlane2Module
    {
        #region Properties

        OverlayPlane2Module OverlayPlane2 { get; set; }

        #endregion
    }

    public interface IOverlayPlane3Module
    {
        #region Properties

        OverlayPlane3Module OverlayPlane3 { get; set; }

        #endregion
    }

    public interface IOverlayPlane4Module
    {
        #region Properties

        OverlayPlane4Module OverlayPlane4 { get; set; }

        #endregion
    }

    public interface IOverlayPlane5Module
    {
        #region Properties

        OverlayPlane5Module OverlayPlane5 { get; set; }

        #endregion
    }

    public interface IOverlayPlane6Module
    {
        #region Properties

        OverlayPlane6Module OverlayPlane6 { get; set; }

        #endregion
    }

    public interface IOverlayPlane7Module
    {
        #region Properties

        OverlayPlane7Module OverlayPlane7 { get; set; }

        #endregion
    }

    public interface IOverlayPlane8Module
    {
        #region Properties

        OverlayPlane8Module OverlayPlane8 { get; set; }

        #endregion
    }

    public interface IOverlayPlane9Module
    {
        #region Properties

        OverlayPlane9Module OverlayPlane9 { get; set; }

        #endregion
    }

    /// <summary>
    /// Unnumbered variant; nothing here ties it to any numbered plane, so a class may implement it
    /// together with them or on its own.
    /// </summary>
    public interface IOverlayPlaneModule
    {
        #region Properties

        OverlayPlaneModule OverlayPlane { get; set; }

        #endregion
    }

    public interface IPETImageModule
    {
        #region Properties

        PETImageModule PETImage { get; set; }

        #endregion
    }

    public interface IPETIsotopeModule
    {
        #region Properties

        PETIsotopeModule PETIsotope { get; set; }

        #endregion
    }

    public interface IPETMultigatedAcquisitionModule
    {
        #region Properties

        PETMultigatedAcquisitionModule PETMultigatedAcquisition { get; set; }

        #endregion
    }

    public interface IPETSeriesModule
    {
        #region Properties

        PETSeriesModule PETSeries { get; set; }

        #endregion
    }

    /// <summary>
    /// Independent of ISupplementalPaletteColorLookupTableModule; an object may implement both, and
    /// each keeps its own property value.
    /// </summary>
    public interface IPaletteColorLookupTableModule
    {
        #region Properties

        PaletteColorLookupTableModule PaletteColorLookupTable { get; set; }

        #endregion
    }

    /// <summary>
    /// Typical use of these contracts: code that needs patient data can test any object with is or
    /// as against this interface. For objects that do not implement it, that test gives false or
    /// null instead of throwing.
    /// </summary>
    public interface IPatientModule
    {
        #region Properties

        PatientModule Patient { get; set; }

        #endregion
    }

    public interface IPatientStudyModule
    {
        #region Properties

        PatientStudyModule PatientStudy { get; set; }

        #endregion
    }

    public interface IPresentationSeriesModule
    {
        #region Properties

        PresentationSeriesModule PresentationSeries { get; set; }

        #endregion
    }

    public interface IPresentationStateBlendingModule
    {
        #region Properties

        PresentationStateBlendingModule PresentationStateBlending { get; set; }

        #endregion
    }

    /// <summary>
    /// The presentation-state interfaces do not inherit from each other, so supporting
    /// identification does not imply supporting relationship, mask or shutter data.
    /// </summary>
    public interface IPresentationStateIdentificationModule
    {
        #region Properties

        PresentationStateIdentificationModule
            PresentationStateIdentification { get; set; }

        #endregion
    }

    public interface IPresentationStateMaskModule
    {
        #region Properties

        PresentationStateMaskModule PresentationStateMask { get; set; }

        #endregion
    }

    public interface IPresentationStateRelationshipModule
    {
        #region Properties

        PresentationStateRelationshipModule
            PresentationStateRelationship { get; set; }

        #endregion
    }

    public interface IPresentationStateShutterModule
    {
        #region Properties

        PresentationStateShutterModule PresentationStateShutter { get; set; }

        #endregion
    }

    public interface IRTImageModule
    {
        #region Properties

        RTImageModule RTImage { get; set; }

        #endregion
    }

    public interface IRTSeriesModule
    {
        #region Properties

        RTSeriesModule RTSeries { get; set; }

        #endregion
    }

    public interface IRespiratorySynchronizationModule
    {
        #region Properties

        RespiratorySynchronizationModule RespiratorySynchronization { get; set; }

        #endregion
    }

    public interface ISCEquipmentModule
    {
        #region Properties

        SCEquipmentModule SCEquipment { get; set; }

        #endregion
    }

    public interface ISCImageModule
    {
        #region Properties

        SCImageModule SCImage { get; set; }

        #endregion
    }

    public interface ISCMultiFrameImageModule
    {
        #region Properties

        SCMultiFrameImageModule SCMultiFrameImage { get; set; }

        #endregion
    }

    public interface ISCMultiFrameVectorModule
    {
        #region Properties

        SCMultiFrameVectorModule SCMultiFrameVector { get; set; }

        #endregion
    }

    /// <summary>
    /// Like the other module interfaces, this one does not promise that the object can be written
    /// to a dataset; that promise comes only from also implementing IDicomSerializable.
    /// </summary>
    public interface ISOPCommonModule
    {
        #region Properties

        SOPCommonModule SOPCommon { get; set; }

        #endregion
    }

    public interface ISeriesModule
    {
        #region Properties

        SeriesModule Series { get; set; }

        #endregion
    }

    public interface ISlideCoordinatesModule
    {
        #region Properties

        SlideCoordinatesModule SlideCoordinates { get; set; }

        #endregion
    }

    public interface ISoftcopyPresentationLUTModule
    {
        #region Properties

        SoftcopyPresentationLUTModule SoftcopyPresentationLUT { get; set; }

        #endregion
    }

    public interface ISoftcopyVOILUTModule
    {
        #region Properties

        SoftcopyVOILUTModule SoftcopyVOILUT { get; set; }

        #endregion
    }

    public interface ISpatialTransformationModule
    {
        #region Properties

        SpatialTransformationModule SpatialTransformation { get; set; }

        #endregion
    }

    public interface ISpecimenIdentificationModule
    {
        #region Properties

        SpecimenIdentificationModule SpecimenIdentification { get; set; }

        #endregion
    }

    public interface IStudyModule
    {
        #region Properties

        StudyModule Study { get; set; }

        #endregion
    }

    public interface ISupplementalPaletteColorLookupTableModule
    {
        #region Properties

        SupplementalPaletteColorLookupTableModule
            SupplementalPaletteColorLookupTable { get; set; }

        #endregion
    }

    public interface ISynchronizationModule
    {
        #region Properties

        SynchronizationModule Synchronization { get; set; }

        #endregion
    }

    public interface IUSImageModule
    {
        #region Properties

        USImageModule USImage { get; set; }

        #endregion
    }

    public interface IUSRegionCalibrationModule
    {
        #region Properties

        USRegionCalibrationModule USRegionCalibration { get; set; }

        #endregion
    }

    public interface IVLImageModule
    {
        #region Properties

        VLImageModule VLImage { get; set; }

        #endregion
    }

    public interface IVOILUTModule
    {
        #region Properties

        VOILUTModule VOILUT { get; set; }

        #endregion
    }

    /// <summary>
    /// Separate from IXRFPositionerModule despite the similar name; a class gets each of these
    /// properties only by listing each interface.
    /// </summary>
    public interface IXAPositionerModule
    {
        #region Properties

        XAPositionerModule XAPositioner { get; set; }

        #endregion
    }

    public interface IXAXRFAcquisitionModule
    {
        #region Properties

        XAXRFAcquisitionModule XAXRFAcquisition { get; set; }

        #endregion
    }

    public interface IXAXRFMultiframePresentationModule
    {
        #region Properties

        XAXRFMultiframePresentationModule XAXRFMultiframePresentation
        { get; set; }

        #endregion
    }

    public interface IXAXRFSeriesModule
    {
        #region Properties

        XAXRFSeriesModule XAXRFSeries { get; set; }

        #endregion
    }

    public interface IXRFPositionerModule
    {
        #region Properties

        XRFPositionerModule XRFPositioner { get; set; }

        #endregion
    }

    public interface IXRayAcquisitionDoseModule
    {
        #region Properties

        XRayAcquisitionDoseModule XRayAcquisitionDose { get; set; }

        #endregion
    }

    /// <summary>
    /// Not related to IXRayAcquisitionDoseModule by inheritance, so an implementer of one is not
    /// required to provide the other.
    /// </summary>
    public interface IXRayAcquisitionModule
    {
        #region Properties

        XRayAcquisitionModule XRayAcquisition { get; set; }

        #endregion
    }

    public interface IXRayCollimatorModule
    {
        #region Properties

        XRayCollimatorModule XRayCollimator { get; set; }

        #endregion
    }

    public interface IXRayDetectorModule
    {
        #region Properties

        XRayDetectorModule XRayDetector { get; set; }

        #endregion
    }

    public interface IXRayFiltrationModule
    {
        #region Properties

        XRayFiltrationModule XRayFiltration { get; set; }

        #endregion
    }

    public interface IXRayGenerationModule
    {
        #region Properties

        XRayGenerationModule XRayGeneration { get; set; }

        #endregion
    }

    public interface IXRayGridModule
    {
        #region Properties

        XRayGridModule XRayGrid { get; set; }

        #endregion
    }

    public interface IXRayImageIntensifierModule
    {
        #region Properties

        XRayImageIntensifierModule XRayImageIntensifier { get; set; }

        #endregion
    }

    public interface IXRayImageModule
    {
        #region Properties

        XRayImageModule XRayImage { get; set; }

        #endregion
    }

    public interface IXRayTableModule
    {
        #region Properties

        XRayTableModule XRayTable { get; set; }

        #endregion
    }

    /// <summary>
    /// Last module interface; a new module contract can follow the same one-property, get-and-set
    /// shape so callers can keep discovering it with a type test.
    /// </summary>
    public interface IXRayTomoAcquisitionModule
    {
        #region Properties

        XRayTomoAcquisitionModule XRayTomoAcquisition { get; set; }

        #endregion
    }
}
