/*
 * Provides a keyword-named set of DICOM data element definitions for the tags from (0046,0210) to
 * (0052,0031), each one a static read-only property of the nested ItemByKeyword class. Every
 * property works the same way. On its first read it builds a DicomTableItem from five values: a
 * packed numeric tag, the display name, the keyword, a value representation, and three integers.
 * It stores that item in a matching underscore-prefixed static field, and later reads return the
 * stored object. The properties share no state with one another and need no call order, so callers
 * read whichever entry they need.
 */
using System;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The first argument is the tag packed into one integer, with the group in the high 16
            /// bits and the element in the low 16. For example, 4588048 is 0x0046 × 65536 = 4587520
            /// plus 0x0210 = 528, which gives 0x00460210. While the field is null, the assignment
            /// inside the parentheses both stores the new item and yields it as the property's
            /// value. Since new never yields null, every read after that returns the same stored
            /// object. The property name, the keyword string and the field name all repeat one
            /// identifier, so a new entry must use that identifier in all three places.
            /// </summary>
            public static DicomTableItem CornealTopographyMappingNormalsSequence => _CornealTopographyMappingNormalsSequence ?? (_CornealTopographyMappingNormalsSequence = new DicomTableItem(4588048, "Corneal Topography Mapping Normals Sequence", "CornealTopographyMappingNormalsSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// SQ entries describe sequences, whose values are nested item sets rather than plain
            /// numbers or text. 4588049 is 0x00460211, the element right after the one above.
            /// </summary>
            public static DicomTableItem MaximumCornealCurvatureSequence => _MaximumCornealCurvatureSequence ?? (_MaximumCornealCurvatureSequence = new DicomTableItem(4588049, "Maximum Corneal Curvature Sequence", "MaximumCornealCurvatureSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// FL marks a 32-bit floating-point value. 4588050 is 0x00460212.
            /// </summary>
            public static DicomTableItem MaximumCornealCurvature => _MaximumCornealCurvature ?? (_MaximumCornealCurvature = new DicomTableItem(4588050, "Maximum Corneal Curvature", "MaximumCornealCurvature", VR.FL, 1, 1, 0));
            /// <summary>
            /// The counts here are 2 and 2 rather than 1 and 1, which fits a location given as a
            /// pair of values. In every entry of this file the two counts are equal. Further down,
            /// CornealPointLocation has 3 and 3, and ImageOrientationSlide has 6 and 6.
            /// </summary>
            public static DicomTableItem MaximumCornealCurvatureLocation => _MaximumCornealCurvatureLocation ?? (_MaximumCornealCurvatureLocation = new DicomTableItem(4588051, "Maximum Corneal Curvature Location", "MaximumCornealCurvatureLocation", VR.FL, 2, 2, 0));
            /// <summary>
            /// The tags run in ascending order but are not contiguous. 4588051 (0x00460213) is
            /// followed by 4588053 (0x00460215), so element 0x0214 has no entry here. A new entry
            /// belongs at the position its packed tag gives it.
            /// </summary>
            public static DicomTableItem MinimumKeratometricSequence => _MinimumKeratometricSequence ?? (_MinimumKeratometricSequence = new DicomTableItem(4588053, "Minimum Keratometric Sequence", "MinimumKeratometricSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem SimulatedKeratometricCylinderSequence => _SimulatedKeratometricCylinderSequence ?? (_SimulatedKeratometricCylinderSequence = new DicomTableItem(4588056, "Simulated Keratometric Cylinder Sequence", "SimulatedKeratometricCylinderSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem AverageCornealPower => _AverageCornealPower ?? (_AverageCornealPower = new DicomTableItem(4588064, "Average Corneal Power", "AverageCornealPower", VR.FL, 1, 1, 0));
            /// <summary>
            /// The display name keeps characters that an identifier cannot hold, here the hyphen in
            /// "I-S", while the keyword drops them. The keyword form is therefore CornealISValue,
            /// not the display text.
            /// </summary>
            public static DicomTableItem CornealISValue => _CornealISValue ?? (_CornealISValue = new DicomTableItem(4588068, "Corneal I-S Value", "CornealISValue", VR.FL, 1, 1, 0));
            public static DicomTableItem AnalyzedArea => _AnalyzedArea ?? (_AnalyzedArea = new DicomTableItem(4588071, "Analyzed Area", "AnalyzedArea", VR.FL, 1, 1, 0));
            public static DicomTableItem SurfaceRegularityIndex => _SurfaceRegularityIndex ?? (_SurfaceRegularityIndex = new DicomTableItem(4588080, "Surface Regularity Index", "SurfaceRegularityIndex", VR.FL, 1, 1, 0));
            public static DicomTableItem SurfaceAsymmetryIndex => _SurfaceAsymmetryIndex ?? (_SurfaceAsymmetryIndex = new DicomTableItem(4588082, "Surface Asymmetry Index", "SurfaceAsymmetryIndex", VR.FL, 1, 1, 0));
            public static DicomTableItem CornealEccentricityIndex => _CornealEccentricityIndex ?? (_CornealEccentricityIndex = new DicomTableItem(4588084, "Corneal Eccentricity Index", "CornealEccentricityIndex", VR.FL, 1, 1, 0));
            public static DicomTableItem KeratoconusPredictionIndex => _KeratoconusPredictionIndex ?? (_KeratoconusPredictionIndex = new DicomTableItem(4588086, "Keratoconus Prediction Index", "KeratoconusPredictionIndex", VR.FL, 1, 1, 0));
            public static DicomTableItem DecimalPotentialVisualAcuity => _DecimalPotentialVisualAcuity ?? (_DecimalPotentialVisualAcuity = new DicomTableItem(4588088, "Decimal Potential Visual Acuity", "DecimalPotentialVisualAcuity", VR.FL, 1, 1, 0));
            /// <summary>
            /// CS marks a coded string. 4588098 is 4587520 + 578, which is 0x00460242.
            /// </summary>
            public static DicomTableItem CornealTopographyMapQualityEvaluation => _CornealTopographyMapQualityEvaluation ?? (_CornealTopographyMapQualityEvaluation = new DicomTableItem(4588098, "Corneal Topography Map Quality Evaluation", "CornealTopographyMapQualityEvaluation", VR.CS, 1, 1, 0));
            public static DicomTableItem SourceImageCornealProcessedDataSequence => _SourceImageCornealProcessedDataSequence ?? (_SourceImageCornealProcessedDataSequence = new DicomTableItem(4588100, "Source Image Corneal Processed Data Sequence", "SourceImageCornealProcessedDataSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// This entry takes exactly three FL values: 4588103 is 0x00460247.
            /// </summary>
            public static DicomTableItem CornealPointLocation => _CornealPointLocation ?? (_CornealPointLocation = new DicomTableItem(4588103, "Corneal Point Location", "CornealPointLocation", VR.FL, 3, 3, 0));
            public static DicomTableItem CornealPointEstimated => _CornealPointEstimated ?? (_CornealPointEstimated = new DicomTableItem(4588104, "Corneal Point Estimated", "CornealPointEstimated", VR.CS, 1, 1, 0));
            public static DicomTableItem AxialPower => _AxialPower ?? (_AxialPower = new DicomTableItem(4588105, "Axial Power", "AxialPower", VR.FL, 1, 1, 0));
            public static DicomTableItem TangentialPower => _TangentialPower ?? (_TangentialPower = new DicomTableItem(4588112, "Tangential Power", "TangentialPower", VR.FL, 1, 1, 0));
            public static DicomTableItem RefractivePower => _RefractivePower ?? (_RefractivePower = new DicomTableItem(4588113, "Refractive Power", "RefractivePower", VR.FL, 1, 1, 0));
            public static DicomTableItem RelativeElevation => _RelativeElevation ?? (_RelativeElevation = new DicomTableItem(4588114, "Relative Elevation", "RelativeElevation", VR.FL, 1, 1, 0));
            /// <summary>
            /// This is the last entry of group 0x0046. 4588115 is 4587520 + 595, which is
            /// 0x00460253.
            /// </summary>
            public static DicomTableItem CornealWavefront => _CornealWavefront ?? (_CornealWavefront = new DicomTableItem(4588115, "Corneal Wavefront", "CornealWavefront", VR.FL, 1, 1, 0));
            /// <summary>
            /// Group 0x0048 starts here: 4718593 is 72 × 65536 + 1, which is 0x00480001. The large
            /// jump from 4588115 comes from the change of group, not from a gap of elements within
            /// one group.
            /// </summary>
            public static DicomTableItem ImagedVolumeWidth => _ImagedVolumeWidth ?? (_ImagedVolumeWidth = new DicomTableItem(4718593, "Imaged Volume Width", "ImagedVolumeWidth", VR.FL, 1, 1, 0));
            public static DicomTableItem ImagedVolumeHeight => _ImagedVolumeHeight ?? (_ImagedVolumeHeight = new DicomTableItem(4718594, "Imaged Volume Height", "ImagedVolumeHeight", VR.FL, 1, 1, 0));
            public static DicomTableItem ImagedVolumeDepth => _ImagedVolumeDepth ?? (_ImagedVolumeDepth = new DicomTableItem(4718595, "Imaged Volume Depth", "ImagedVolumeDepth", VR.FL, 1, 1, 0));
            /// <summary>
            /// UL is an unsigned 32-bit integer. The total column and row counts use it, so they
            /// are not bound by the 65535 ceiling of US, the 16-bit type used by
            /// NumberOfFocalPlanes below.
            /// </summary>
            public static DicomTableItem TotalPixelMatrixColumns => _TotalPixelMatrixColumns ?? (_TotalPixelMatrixColumns = new DicomTableItem(4718598, "Total Pixel Matrix Columns", "TotalPixelMatrixColumns", VR.UL, 1, 1, 0));
            public static DicomTableItem TotalPixelMatrixRows => _TotalPixelMatrixRows ?? (_TotalPixelMatrixRows = new DicomTableItem(4718599, "Total Pixel Matrix Rows", "TotalPixelMatrixRows", VR.UL, 1, 1, 0));
            public static DicomTableItem TotalPixelMatrixOriginSequence => _TotalPixelMatrixOriginSequence ?? (_TotalPixelMatrixOriginSequence = new DicomTableItem(4718600, "Total Pixel Matrix Origin Sequence", "TotalPixelMatrixOriginSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem SpecimenLabelInImage => _SpecimenLabelInImage ?? (_SpecimenLabelInImage = new DicomTableItem(4718608, "Specimen Label in Image", "SpecimenLabelInImage", VR.CS, 1, 1, 0));
            public static DicomTableItem FocusMethod => _FocusMethod ?? (_FocusMethod = new DicomTableItem(4718609, "Focus Method", "FocusMethod", VR.CS, 1, 1, 0));
            public static DicomTableItem ExtendedDepthOfField => _ExtendedDepthOfField ?? (_ExtendedDepthOfField = new DicomTableItem(4718610, "Extended Depth of Field", "ExtendedDepthOfField", VR.CS, 1, 1, 0));
            public static DicomTableItem NumberOfFocalPlanes => _NumberOfFocalPlanes ?? (_NumberOfFocalPlanes = new DicomTableItem(4718611, "Number of Focal Planes", "NumberOfFocalPlanes", VR.US, 1, 1, 0));
            public static DicomTableItem DistanceBetweenFocalPlanes => _DistanceBetweenFocalPlanes ?? (_DistanceBetweenFocalPlanes = new DicomTableItem(4718612, "Distance Between Focal Planes", "DistanceBetweenFocalPlanes", VR.FL, 1, 1, 0));
            /// <summary>
            /// This US entry takes three values. 4718613 is 0x00480015.
            /// </summary>
            public static DicomTableItem RecommendedAbsentPixelCIELabValue => _RecommendedAbsentPixelCIELabValue ?? (_RecommendedAbsentPixelCIELabValue = new DicomTableItem(4718613, "Recommended Absent Pixel CIELab Value", "RecommendedAbsentPixelCIELabValue", VR.US, 3, 3, 0));
            /// <summary>
            /// 4718848 is 4718592 + 256, which is 0x00480100, so the element number skips from
            /// 0x0015 to 0x0100 within the same group.
            /// </summary>
            public static DicomTableItem IlluminatorTypeCodeSequence => _IlluminatorTypeCodeSequence ?? (_IlluminatorTypeCodeSequence = new DicomTableItem(4718848, "Illuminator Type Code Sequence", "IlluminatorTypeCodeSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// DS holds decimal numbers written as strings. This entry takes six values, the most
            /// of any entry in this file.
            /// </summary>
            public static DicomTableItem ImageOrientationSlide => _ImageOrientationSlide ?? (_ImageOrientationSlide = new DicomTableItem(4718850, "Image Orientation (Slide)", "ImageOrientationSlide", VR.DS, 6, 6, 0));
            public static DicomTableItem OpticalPathSequence => _OpticalPathSequence ?? (_OpticalPathSequence = new DicomTableItem(4718853, "Optical Path Sequence", "OpticalPathSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// SH marks a short string, and ST on the next entry marks a short text. Both are
            /// string types, but each is its own value representation.
            /// </summary>
            public static DicomTableItem OpticalPathIdentifier => _OpticalPathIdentifier ?? (_OpticalPathIdentifier = new DicomTableItem(4718854, "Optical Path Identifier", "OpticalPathIdentifier", VR.SH, 1, 1, 0));
            public static DicomTableItem OpticalPathDescription => _OpticalPathDescription ?? (_OpticalPathDescription = new DicomTableItem(4718855, "Optical Path Description", "OpticalPathDescription", VR.ST, 1, 1, 0));
            public static DicomTableItem IlluminationColorCodeSequence => _IlluminationColorCodeSequence ?? (_IlluminationColorCodeSequence = new DicomTableItem(4718856, "Illumination Color Code Sequence", "IlluminationColorCodeSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem SpecimenReferenceSequence => _SpecimenReferenceSequence ?? (_SpecimenReferenceSequence = new DicomTableItem(4718864, "Specimen Reference Sequence", "SpecimenReferenceSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem CondenserLensPower => _CondenserLensPower ?? (_CondenserLensPower = new DicomTableItem(4718865, "Condenser Lens Power", "CondenserLensPower", VR.DS, 1, 1, 0));
            public static DicomTableItem ObjectiveLensPower => _ObjectiveLensPower ?? (_ObjectiveLensPower = new DicomTableItem(4718866, "Objective Lens Power", "ObjectiveLensPower", VR.DS, 1, 1, 0));
            public static DicomTableItem ObjectiveLensNumericalAperture => _ObjectiveLensNumericalAperture ?? (_ObjectiveLensNumericalAperture = new DicomTableItem(4718867, "Objective Lens Numerical Aperture", "ObjectiveLensNumericalAperture", VR.DS, 1, 1, 0));
            public static DicomTableItem PaletteColorLookupTableSequence => _PaletteColorLookupTableSequence ?? (_PaletteColorLookupTableSequence = new DicomTableItem(4718880, "Palette Color Lookup Table Sequence", "PaletteColorLookupTableSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// 4719104 is 4718592 + 512, which is 0x00480200. It begins another element block of
            /// group 0x0048.
            /// </summary>
            public static DicomTableItem ReferencedImageNavigationSequence => _ReferencedImageNavigationSequence ?? (_ReferencedImageNavigationSequence = new DicomTableItem(4719104, "Referenced Image Navigation Sequence", "ReferencedImageNavigationSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// These two corner entries, this one and the next, each take two US values.
            /// </summary>
            public static DicomTableItem TopLeftHandCornerOfLocalizerArea => _TopLeftHandCornerOfLocalizerArea ?? (_TopLeftHandCornerOfLocalizerArea = new DicomTableItem(4719105, "Top Left Hand Corner of Localizer Area", "TopLeftHandCornerOfLocalizerArea", VR.US, 2, 2, 0));
            public static DicomTableItem BottomRightHandCornerOfLocalizerArea => _BottomRightHandCornerOfLocalizerArea ?? (_BottomRightHandCornerOfLocalizerArea = new DicomTableItem(4719106, "Bottom Right Hand Corner of Localizer Area", "BottomRightHandCornerOfLocalizerArea", VR.US, 2, 2, 0));
            public static DicomTableItem OpticalPathIdentificationSequence => _OpticalPathIdentificationSequence ?? (_OpticalPathIdentificationSequence = new DicomTableItem(4719111, "Optical Path Identification Sequence", "OpticalPathIdentificationSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem PlanePositionSlideSequence => _PlanePositionSlideSequence ?? (_PlanePositionSlideSequence = new DicomTableItem(4719130, "Plane Position (Slide) Sequence", "PlanePositionSlideSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// SL is a signed 32-bit integer, so values below zero can be stored, unlike the UL
            /// totals above.
            /// </summary>
            public static DicomTableItem ColumnPositionInTotalImagePixelMatrix => _ColumnPositionInTotalImagePixelMatrix ?? (_ColumnPositionInTotalImagePixelMatrix = new DicomTableItem(4719134, "Column Position In Total Image Pixel Matrix", "ColumnPositionInTotalImagePixelMatrix", VR.SL, 1, 1, 0));
            public static DicomTableItem RowPositionInTotalImagePixelMatrix => _RowPositionInTotalImagePixelMatrix ?? (_RowPositionInTotalImagePixelMatrix = new DicomTableItem(4719135, "Row Position In Total Image Pixel Matrix", "RowPositionInTotalImagePixelMatrix", VR.SL, 1, 1, 0));
            /// <summary>
            /// This is the last entry of group 0x0048. 4719361 is 4718592 + 769, which is
            /// 0x00480301.
            /// </summary>
            public static DicomTableItem PixelOriginInterpretation => _PixelOriginInterpretation ?? (_PixelOriginInterpretation = new DicomTableItem(4719361, "Pixel Origin Interpretation", "PixelOriginInterpretation", VR.CS, 1, 1, 0));
            /// <summary>
            /// Group 0x0050 starts here: 5242884 is 80 × 65536 + 4, which is 0x00500004.
            /// </summary>
            public static DicomTableItem CalibrationImage => _CalibrationImage ?? (_CalibrationImage = new DicomTableItem(5242884, "Calibration Image", "CalibrationImage", VR.CS, 1, 1, 0));
            public static DicomTableItem DeviceSequence => _DeviceSequence ?? (_DeviceSequence = new DicomTableItem(5242896, "Device Sequence", "DeviceSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem ContainerComponentTypeCodeSequence => _ContainerComponentTypeCodeSequence ?? (_ContainerComponentTypeCodeSequence = new DicomTableItem(5242898, "Container Component Type Code Sequence", "ContainerComponentTypeCodeSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// FD is a 64-bit floating-point value. The Container Component entries use FD for
            /// thickness, width, length and diameter. The Device entries for length, diameter and
            /// volume use DS instead, so these similar-sounding measurements have different value
            /// representations.
            /// </summary>
            public static DicomTableItem ContainerComponentThickness => _ContainerComponentThickness ?? (_ContainerComponentThickness = new DicomTableItem(5242899, "Container Component Thickness", "ContainerComponentThickness", VR.FD, 1, 1, 0));
            public static DicomTableItem DeviceLength => _DeviceLength ?? (_DeviceLength = new DicomTableItem(5242900, "Device Length", "DeviceLength", VR.DS, 1, 1, 0));
            public static DicomTableItem ContainerComponentWidth => _ContainerComponentWidth ?? (_ContainerComponentWidth = new DicomTableItem(5242901, "Container Component Width", "ContainerComponentWidth", VR.FD, 1, 1, 0));
            public static DicomTableItem DeviceDiameter => _DeviceDiameter ?? (_DeviceDiameter = new DicomTableItem(5242902, "Device Diameter", "DeviceDiameter", VR.DS, 1, 1, 0));
            public static DicomTableItem DeviceDiameterUnits => _DeviceDiameterUnits ?? (_DeviceDiameterUnits = new DicomTableItem(5242903, "Device Diameter Units", "DeviceDiameterUnits", VR.CS, 1, 1, 0));
            public static DicomTableItem DeviceVolume => _DeviceVolume ?? (_DeviceVolume = new DicomTableItem(5242904, "Device Volume", "DeviceVolume", VR.DS, 1, 1, 0));
            /// <summary>
            /// The hyphen in the display name "Inter-Marker" is dropped from the keyword, which
            /// keeps its capital letters.
            /// </summary>
            public static DicomTableItem InterMarkerDistance => _InterMarkerDistance ?? (_InterMarkerDistance = new DicomTableItem(5242905, "Inter-Marker Distance", "InterMarkerDistance", VR.DS, 1, 1, 0));
            public static DicomTableItem ContainerComponentMaterial => _ContainerComponentMaterial ?? (_ContainerComponentMaterial = new DicomTableItem(5242906, "Container Component Material", "ContainerComponentMaterial", VR.CS, 1, 1, 0));
            /// <summary>
            /// LO marks a long string, used here and for both description entries below.
            /// </summary>
            public static DicomTableItem ContainerComponentID => _ContainerComponentID ?? (_ContainerComponentID = new DicomTableItem(5242907, "Container Component ID", "ContainerComponentID", VR.LO, 1, 1, 0));
            public static DicomTableItem ContainerComponentLength => _ContainerComponentLength ?? (_ContainerComponentLength = new DicomTableItem(5242908, "Container Component Length", "ContainerComponentLength", VR.FD, 1, 1, 0));
            public static DicomTableItem ContainerComponentDiameter => _ContainerComponentDiameter ?? (_ContainerComponentDiameter = new DicomTableItem(5242909, "Container Component Diameter", "ContainerComponentDiameter", VR.FD, 1, 1, 0));
            public static DicomTableItem ContainerComponentDescription => _ContainerComponentDescription ?? (_ContainerComponentDescription = new DicomTableItem(5242910, "Container Component Description", "ContainerComponentDescription", VR.LO, 1, 1, 0));
            /// <summary>
            /// This is the last entry of group 0x0050. 5242912 is 5242880 + 32, which is
            /// 0x00500020.
            /// </summary>
            public static DicomTableItem DeviceDescription => _DeviceDescription ?? (_DeviceDescription = new DicomTableItem(5242912, "Device Description", "DeviceDescription", VR.LO, 1, 1, 0));
            /// <summary>
            /// Group 0x0052 starts here: 5373953 is 82 × 65536 + 1, which is 0x00520001. The slash
            /// in the display name "Contrast/Bolus" is left out of the keyword.
            /// </summary>
            public static DicomTableItem ContrastBolusIngredientPercentByVolume => _ContrastBolusIngredientPercentByVolume ?? (_ContrastBolusIngredientPercentByVolume = new DicomTableItem(5373953, "Contrast/Bolus Ingredient Percent by Volume", "ContrastBolusIngredientPercentByVolume", VR.FL, 1, 1, 0));
            public static DicomTableItem OCTFocalDistance => _OCTFocalDistance ?? (_OCTFocalDistance = new DicomTableItem(5373954, "OCT Focal Distance", "OCTFocalDistance", VR.FD, 1, 1, 0));
            public static DicomTableItem BeamSpotSize => _BeamSpotSize ?? (_BeamSpotSize = new DicomTableItem(5373955, "Beam Spot Size", "BeamSpotSize", VR.FD, 1, 1, 0));
            public static DicomTableItem EffectiveRefractiveIndex => _EffectiveRefractiveIndex ?? (_EffectiveRefractiveIndex = new DicomTableItem(5373956, "Effective Refractive Index", "EffectiveRefractiveIndex", VR.FD, 1, 1, 0));
            public static DicomTableItem OCTAcquisitionDomain => _OCTAcquisitionDomain ?? (_OCTAcquisitionDomain = new DicomTableItem(5373958, "OCT Acquisition Domain", "OCTAcquisitionDomain", VR.CS, 1, 1, 0));
            public static DicomTableItem OCTOpticalCenterWavelength => _OCTOpticalCenterWavelength ?? (_OCTOpticalCenterWavelength = new DicomTableItem(5373959, "OCT Optical Center Wavelength", "OCTOpticalCenterWavelength", VR.FD, 1, 1, 0));
            public static DicomTableItem AxialResolution => _AxialResolution ?? (_AxialResolution = new DicomTableItem(5373960, "Axial Resolution", "AxialResolution", VR.FD, 1, 1, 0));
            public static DicomTableItem RangingDepth => _RangingDepth ?? (_RangingDepth = new DicomTableItem(5373961, "Ranging Depth", "RangingDepth", VR.FD, 1, 1, 0));
            /// <summary>
            /// The display name "A-line Rate" becomes the keyword ALineRate: the hyphen is dropped
            /// and the letter after it is capitalized. 5373969 is 0x00520011.
            /// </summary>
            public static DicomTableItem ALineRate => _ALineRate ?? (_ALineRate = new DicomTableItem(5373969, "A-line Rate", "ALineRate", VR.FD, 1, 1, 0));
            /// <summary>
            /// A count of A-lines uses US, a 16-bit unsigned value, while the rate and spacing
            /// entries next to it use FD.
            /// </summary>
            public static DicomTableItem ALinesPerFrame => _ALinesPerFrame ?? (_ALinesPerFrame = new DicomTableItem(5373970, "A-lines Per Frame", "ALinesPerFrame", VR.US, 1, 1, 0));
            public static DicomTableItem CatheterRotationalRate => _CatheterRotationalRate ?? (_CatheterRotationalRate = new DicomTableItem(5373971, "Catheter Rotational Rate", "CatheterRotationalRate", VR.FD, 1, 1, 0));
            public static DicomTableItem ALinePixelSpacing => _ALinePixelSpacing ?? (_ALinePixelSpacing = new DicomTableItem(5373972, "A-line Pixel Spacing", "ALinePixelSpacing", VR.FD, 1, 1, 0));
            public static DicomTableItem ModeOfPercutaneousAccessSequence => _ModeOfPercutaneousAccessSequence ?? (_ModeOfPercutaneousAccessSequence = new DicomTableItem(5373974, "Mode of Percutaneous Access Sequence", "ModeOfPercutaneousAccessSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem IntravascularOCTFrameTypeSequence => _IntravascularOCTFrameTypeSequence ?? (_IntravascularOCTFrameTypeSequence = new DicomTableItem(5373989, "Intravascular OCT Frame Type Sequence", "IntravascularOCTFrameTypeSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem OCTZOffsetApplied => _OCTZOffsetApplied ?? (_OCTZOffsetApplied = new DicomTableItem(5373990, "OCT Z Offset Applied", "OCTZOffsetApplied", VR.CS, 1, 1, 0));
            public static DicomTableItem IntravascularFrameContentSequence => _IntravascularFrameContentSequence ?? (_IntravascularFrameContentSequence = new DicomTableItem(5373991, "Intravascular Frame Content Sequence", "IntravascularFrameContentSequence", VR.SQ, 1, 1, 0));
            public static DicomTableItem IntravascularLongitudinalDistance => _IntravascularLongitudinalDistance ?? (_IntravascularLongitudinalDistance = new DicomTableItem(5373992, "Intravascular Longitudinal Distance", "IntravascularLongitudinalDistance", VR.FD, 1, 1, 0));
            public static DicomTableItem IntravascularOCTFrameContentSequence => _IntravascularOCTFrameContentSequence ?? (_IntravascularOCTFrameContentSequence = new DicomTableItem(5373993, "Intravascular OCT Frame Content Sequence", "IntravascularOCTFrameContentSequence", VR.SQ, 1, 1, 0));
            /// <summary>
            /// SS is a signed 16-bit integer. 5374000 is 5373952 + 48, which is 0x00520030.
            /// </summary>
            public static DicomTableItem OCTZOffsetCorrection => _OCTZOffsetCorrection ?? (_OCTZOffsetCorrection = new DicomTableItem(5374000, "OCT Z Offset Correction", "OCTZOffsetCorrection", VR.SS, 1, 1, 0));
            /// <summary>
            /// This is the last entry: 5374001 is 0x00520031, the upper end of the tag range. The
            /// final constructor argument is 0 in every entry of this file.
            /// </summary>
            public static DicomTableItem CatheterDirectionOfRotation => _CatheterDirectionOfRotation ?? (_CatheterDirectionOfRotation = new DicomTableItem(5374001, "Catheter Direction of Rotation", "CatheterDirectionOfRotation", VR.CS, 1, 1, 0));
        }
    }
}
