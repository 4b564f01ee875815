/*
 * Builds the dictionary entries for DICOM attributes in group 0018, elements 9424 through 9602,
 * and exposes each one as a static property of the nested ItemByKeyword class, named by the
 * attribute's keyword. Each property has its own private static backing field and a getter. On the
 * first read the getter builds a DicomTableItem and stores it, so later reads return that same
 * instance. Every constructor call passes the packed tag, the display name, the keyword, a value
 * representation from DicomLib.VR, a lower and upper value-multiplicity bound, and a final 0. No
 * property reads another, so they can be read in any order. The only state is the set of backing
 * fields, which start null and are filled one by one as their properties are first read.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace Welsario.Dicom.Lib.Utils
{
	partial class DicomLibGenerated
	{
		public static partial class ItemByKeyword
		{
			/// <summary>
			/// Cache for the property below; null means the entry has not been built yet. Every
			/// property in this class has its own field like this, so reading one property never
			/// builds or touches another property's entry.
			/// </summary>
			static DicomTableItem _AcquisitionProtocolDescription = null;
			/// <summary>
			/// Accessor for tag (0018,9424). Like every entry here it is read-only, and its getter
			/// is the only code shown that writes the backing field.
			/// </summary>
			public static DicomTableItem AcquisitionProtocolDescription 
			{ 
				// There is no setter, so callers can read the cached entry but cannot replace it
				// through this property.
				get
				{
					// When the field is non-null, the ?? operator returns the cached item.
					// Otherwise the assignment in parentheses builds the item, stores it, and
					// becomes the value of the expression, so the first caller and every later
					// caller get the same object. The tag 0x189424u packs group and element:
					// 0x189424 >> 16 gives 0x0018, and 0x189424 & 0xFFFF gives 0x9424. LT is the
					// DICOM long-text representation, and the bounds 1,1 allow exactly one value.
					return _AcquisitionProtocolDescription ?? (_AcquisitionProtocolDescription = new DicomTableItem(0x189424u,@"Acquisition Protocol Description",@"AcquisitionProtocolDescription",DicomLib.VR.LT,1,1,0));
				}
			}

			/// <summary>
			/// Backing field; filled only by the getter of ContrastBolusIngredientOpaque on its
			/// first read.
			/// </summary>
			static DicomTableItem _ContrastBolusIngredientOpaque = null;
			public static DicomTableItem ContrastBolusIngredientOpaque 
			{ 
				get
				{
					// The display name keeps the slash as written, because the @ verbatim string
					// treats no character as an escape. The keyword drops the slash, giving
					// ContrastBolusIngredientOpaque, and matches the property name. CS is the
					// DICOM code-string representation, and it is single valued here.
					return _ContrastBolusIngredientOpaque ?? (_ContrastBolusIngredientOpaque = new DicomTableItem(0x189425u,@"Contrast/Bolus Ingredient Opaque",@"ContrastBolusIngredientOpaque",DicomLib.VR.CS,1,1,0));
				}
			}

			static DicomTableItem _DistanceReceptorPlaneToDetectorHousing = null;
			public static DicomTableItem DistanceReceptorPlaneToDetectorHousing 
			{ 
				get
				{
					// FL is the DICOM 32-bit floating-point representation, so this distance is a
					// single-precision value. The FD entries further down use 64-bit doubles
					// instead.
					return _DistanceReceptorPlaneToDetectorHousing ?? (_DistanceReceptorPlaneToDetectorHousing = new DicomTableItem(0x189426u,@"Distance Receptor Plane to Detector Housing",@"DistanceReceptorPlaneToDetectorHousing",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _IntensifierActiveShape = null;
			public static DicomTableItem IntensifierActiveShape 
			{ 
				get
				{
					// One code-string value, by the same pattern as the
					// ContrastBolusIngredientOpaque entry; only the tag, name and keyword differ.
					return _IntensifierActiveShape ?? (_IntensifierActiveShape = new DicomTableItem(0x189427u,@"Intensifier Active Shape",@"IntensifierActiveShape",DicomLib.VR.CS,1,1,0));
				}
			}

			static DicomTableItem _IntensifierActiveDimensions = null;
			public static DicomTableItem IntensifierActiveDimensions 
			{ 
				get
				{
					// The bounds 1,2 let this attribute hold one or two float values, matching the
					// multiplicity 1-2 in the DICOM dictionary. The "(s)" in the display name is
					// dropped from the keyword, which keeps only letters and digits:
					// IntensifierActiveDimensions.
					return _IntensifierActiveDimensions ?? (_IntensifierActiveDimensions = new DicomTableItem(0x189428u,@"Intensifier Active Dimension(s)",@"IntensifierActiveDimensions",DicomLib.VR.FL,1,2,0));
				}
			}

			static DicomTableItem _PhysicalDetectorSize = null;
			public static DicomTableItem PhysicalDetectorSize 
			{ 
				get
				{
					// The bounds 2,2 require exactly two float values. Compare the 1,2 range of
					// the intensifier dimensions entry just above: there a single value is also
					// accepted, here it is not.
					return _PhysicalDetectorSize ?? (_PhysicalDetectorSize = new DicomTableItem(0x189429u,@"Physical Detector Size",@"PhysicalDetectorSize",DicomLib.VR.FL,2,2,0));
				}
			}

			static DicomTableItem _PositionOfIsocenterProjection = null;
			public static DicomTableItem PositionOfIsocenterProjection 
			{ 
				get
				{
					// Tag 0x189430u follows 0x189429u because the ordering is by hexadecimal
					// value. The element digits look decimal, but 0x942A through 0x942F lie
					// between these two tags, and none of them has an entry in this class.
					return _PositionOfIsocenterProjection ?? (_PositionOfIsocenterProjection = new DicomTableItem(0x189430u,@"Position of Isocenter Projection",@"PositionOfIsocenterProjection",DicomLib.VR.FL,2,2,0));
				}
			}

			static DicomTableItem _FieldOfViewSequence = null;
			public static DicomTableItem FieldOfViewSequence 
			{ 
				get
				{
					// SQ marks a sequence attribute: its value is a list of nested items, not a
					// scalar. The bounds 1,1 match the multiplicity of 1 that the DICOM dictionary
					// gives every sequence.
					return _FieldOfViewSequence ?? (_FieldOfViewSequence = new DicomTableItem(0x189432u,@"Field of View Sequence",@"FieldOfViewSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _FieldOfViewDescription = null;
			public static DicomTableItem FieldOfViewDescription 
			{ 
				get
				{
					// LO is the DICOM long-string representation; this entry takes one value.
					return _FieldOfViewDescription ?? (_FieldOfViewDescription = new DicomTableItem(0x189433u,@"Field of View Description",@"FieldOfViewDescription",DicomLib.VR.LO,1,1,0));
				}
			}

			static DicomTableItem _ExposureControlSensingRegionsSequence = null;
			public static DicomTableItem ExposureControlSensingRegionsSequence 
			{ 
				get
				{
					// Another SQ entry with bounds 1,1, built the same way as FieldOfViewSequence.
					return _ExposureControlSensingRegionsSequence ?? (_ExposureControlSensingRegionsSequence = new DicomTableItem(0x189434u,@"Exposure Control Sensing Regions Sequence",@"ExposureControlSensingRegionsSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _ExposureControlSensingRegionShape = null;
			public static DicomTableItem ExposureControlSensingRegionShape 
			{ 
				get
				{
					// Single code-string value, tag (0018,9435).
					return _ExposureControlSensingRegionShape ?? (_ExposureControlSensingRegionShape = new DicomTableItem(0x189435u,@"Exposure Control Sensing Region Shape",@"ExposureControlSensingRegionShape",DicomLib.VR.CS,1,1,0));
				}
			}

			static DicomTableItem _ExposureControlSensingRegionLeftVerticalEdge = null;
			public static DicomTableItem ExposureControlSensingRegionLeftVerticalEdge 
			{ 
				get
				{
					// SS is the DICOM signed 16-bit integer representation, so each value lies
					// between -32768 and 32767. The bounds 1,1 allow one such value.
					return _ExposureControlSensingRegionLeftVerticalEdge ?? (_ExposureControlSensingRegionLeftVerticalEdge = new DicomTableItem(0x189436u,@"Exposure Control Sensing Region Left Vertical Edge",@"ExposureControlSensingRegionLeftVerticalEdge",DicomLib.VR.SS,1,1,0));
				}
			}

			static DicomTableItem _ExposureControlSensingRegionRightVerticalEdge = null;
			public static DicomTableItem ExposureControlSensingRegionRightVerticalEdge 
			{ 
				get
				{
					// Same single-value SS layout as the left-edge entry just above, at the next
					// tag, 0x189437u.
					return _ExposureControlSensingRegionRightVerticalEdge ?? (_ExposureControlSensingRegionRightVerticalEdge = new DicomTableItem(0x189437u,@"Exposure Control Sensing Region Right Vertical Edge",@"ExposureControlSensingRegionRightVerticalEdge",DicomLib.VR.SS,1,1,0));
				}
			}

			static DicomTableItem _ExposureControlSensingRegionUpperHorizontalEdge = null;
			public static DicomTableItem ExposureControlSensingRegionUpperHorizontalEdge 
			{ 
				get
				{
					// Same single-value SS layout as the left and right edge entries, at tag
					// 0x189438u.
					return _ExposureControlSensingRegionUpperHorizontalEdge ?? (_ExposureControlSensingRegionUpperHorizontalEdge = new DicomTableItem(0x189438u,@"Exposure Control Sensing Region Upper Horizontal Edge",@"ExposureControlSensingRegionUpperHorizontalEdge",DicomLib.VR.SS,1,1,0));
				}
			}

			static DicomTableItem _ExposureControlSensingRegionLowerHorizontalEdge = null;
			public static DicomTableItem ExposureControlSensingRegionLowerHorizontalEdge 
			{ 
				get
				{
					// Same single-value SS layout as the other three edge entries, at tag
					// 0x189439u.
					return _ExposureControlSensingRegionLowerHorizontalEdge ?? (_ExposureControlSensingRegionLowerHorizontalEdge = new DicomTableItem(0x189439u,@"Exposure Control Sensing Region Lower Horizontal Edge",@"ExposureControlSensingRegionLowerHorizontalEdge",DicomLib.VR.SS,1,1,0));
				}
			}

			static DicomTableItem _CenterOfCircularExposureControlSensingRegion = null;
			public static DicomTableItem CenterOfCircularExposureControlSensingRegion 
			{ 
				get
				{
					// SS with bounds 2,2: exactly two signed 16-bit values in one attribute,
					// unlike the four separate single-value edge entries before it.
					return _CenterOfCircularExposureControlSensingRegion ?? (_CenterOfCircularExposureControlSensingRegion = new DicomTableItem(0x189440u,@"Center of Circular Exposure Control Sensing Region",@"CenterOfCircularExposureControlSensingRegion",DicomLib.VR.SS,2,2,0));
				}
			}

			static DicomTableItem _RadiusOfCircularExposureControlSensingRegion = null;
			public static DicomTableItem RadiusOfCircularExposureControlSensingRegion 
			{ 
				get
				{
					// US is the DICOM unsigned 16-bit representation, with range 0 to 65535. This
					// differs from the signed SS entries on either side of it.
					return _RadiusOfCircularExposureControlSensingRegion ?? (_RadiusOfCircularExposureControlSensingRegion = new DicomTableItem(0x189441u,@"Radius of Circular Exposure Control Sensing Region",@"RadiusOfCircularExposureControlSensingRegion",DicomLib.VR.US,1,1,0));
				}
			}

			static DicomTableItem _VerticesOfThePolygonalExposureControlSensingRegion = null;
			public static DicomTableItem VerticesOfThePolygonalExposureControlSensingRegion 
			{ 
				get
				{
					// The bounds 2,-1 are the only pair in this range with a negative upper bound.
					// The DICOM dictionary gives this attribute multiplicity 2-2n, so the -1 sits
					// where no fixed maximum exists, and the minimum is two SS values.
					return _VerticesOfThePolygonalExposureControlSensingRegion ?? (_VerticesOfThePolygonalExposureControlSensingRegion = new DicomTableItem(0x189442u,@"Vertices of the Polygonal Exposure Control Sensing Region",@"VerticesOfThePolygonalExposureControlSensingRegion",DicomLib.VR.SS,2,-1,0));
				}
			}

			static DicomTableItem _ColumnAngulationPatient = null;
			public static DicomTableItem ColumnAngulationPatient 
			{ 
				get
				{
					// Tag 0x189447u follows 0x189442u; elements 0x9443 through 0x9446 have no
					// entries in this class. The entry holds one FL value.
					return _ColumnAngulationPatient ?? (_ColumnAngulationPatient = new DicomTableItem(0x189447u,@"Column Angulation (Patient)",@"ColumnAngulationPatient",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _BeamAngle = null;
			public static DicomTableItem BeamAngle 
			{ 
				get
				{
					// Single FL value at tag (0018,9449); element 0x9448 has no entry here.
					return _BeamAngle ?? (_BeamAngle = new DicomTableItem(0x189449u,@"Beam Angle",@"BeamAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _FrameDetectorParametersSequence = null;
			public static DicomTableItem FrameDetectorParametersSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9451), with the same SQ pattern and bounds 1,1
					// as the other sequences in this class.
					return _FrameDetectorParametersSequence ?? (_FrameDetectorParametersSequence = new DicomTableItem(0x189451u,@"Frame Detector Parameters Sequence",@"FrameDetectorParametersSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _CalculatedAnatomyThickness = null;
			public static DicomTableItem CalculatedAnatomyThickness 
			{ 
				get
				{
					// Single FL value at tag (0018,9452).
					return _CalculatedAnatomyThickness ?? (_CalculatedAnatomyThickness = new DicomTableItem(0x189452u,@"Calculated Anatomy Thickness",@"CalculatedAnatomyThickness",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _CalibrationSequence = null;
			public static DicomTableItem CalibrationSequence 
			{ 
				get
				{
					// Sequence entry; it is built only when CalibrationSequence is first read.
					return _CalibrationSequence ?? (_CalibrationSequence = new DicomTableItem(0x189455u,@"Calibration Sequence",@"CalibrationSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _ObjectThicknessSequence = null;
			public static DicomTableItem ObjectThicknessSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9456), with bounds 1,1.
					return _ObjectThicknessSequence ?? (_ObjectThicknessSequence = new DicomTableItem(0x189456u,@"Object Thickness Sequence",@"ObjectThicknessSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _PlaneIdentification = null;
			public static DicomTableItem PlaneIdentification 
			{ 
				get
				{
					// Single code-string value at tag (0018,9457).
					return _PlaneIdentification ?? (_PlaneIdentification = new DicomTableItem(0x189457u,@"Plane Identification",@"PlaneIdentification",DicomLib.VR.CS,1,1,0));
				}
			}

			static DicomTableItem _FieldOfViewDimensionsInFloat = null;
			public static DicomTableItem FieldOfViewDimensionsInFloat 
			{ 
				get
				{
					// Same 1,2 float multiplicity as IntensifierActiveDimensions. The keyword
					// turns "Dimension(s) in Float" into DimensionsInFloat by removing the spaces
					// and the "(s)".
					return _FieldOfViewDimensionsInFloat ?? (_FieldOfViewDimensionsInFloat = new DicomTableItem(0x189461u,@"Field of View Dimension(s) in Float",@"FieldOfViewDimensionsInFloat",DicomLib.VR.FL,1,2,0));
				}
			}

			static DicomTableItem _IsocenterReferenceSystemSequence = null;
			public static DicomTableItem IsocenterReferenceSystemSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9462).
					return _IsocenterReferenceSystemSequence ?? (_IsocenterReferenceSystemSequence = new DicomTableItem(0x189462u,@"Isocenter Reference System Sequence",@"IsocenterReferenceSystemSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _PositionerIsocenterPrimaryAngle = null;
			public static DicomTableItem PositionerIsocenterPrimaryAngle 
			{ 
				get
				{
					// The primary, secondary and detector rotation angles at 0x9463 to 0x9465 are
					// three separate single-value FL entries. Nothing in this class ties them
					// together beyond their adjacent tags.
					return _PositionerIsocenterPrimaryAngle ?? (_PositionerIsocenterPrimaryAngle = new DicomTableItem(0x189463u,@"Positioner Isocenter Primary Angle",@"PositionerIsocenterPrimaryAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _PositionerIsocenterSecondaryAngle = null;
			public static DicomTableItem PositionerIsocenterSecondaryAngle 
			{ 
				get
				{
					// Single FL value, tag 0x189464u, same layout as the primary angle entry.
					return _PositionerIsocenterSecondaryAngle ?? (_PositionerIsocenterSecondaryAngle = new DicomTableItem(0x189464u,@"Positioner Isocenter Secondary Angle",@"PositionerIsocenterSecondaryAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _PositionerIsocenterDetectorRotationAngle = null;
			public static DicomTableItem PositionerIsocenterDetectorRotationAngle 
			{ 
				get
				{
					// Single FL value, tag 0x189465u, same layout as the two positioner angle
					// entries before it.
					return _PositionerIsocenterDetectorRotationAngle ?? (_PositionerIsocenterDetectorRotationAngle = new DicomTableItem(0x189465u,@"Positioner Isocenter Detector Rotation Angle",@"PositionerIsocenterDetectorRotationAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _TableXPositionToIsocenter = null;
			public static DicomTableItem TableXPositionToIsocenter 
			{ 
				get
				{
					// The X, Y and Z table positions are three separate single-value FL attributes
					// with consecutive tags 0x9466 to 0x9468. They are not one attribute holding
					// three values.
					return _TableXPositionToIsocenter ?? (_TableXPositionToIsocenter = new DicomTableItem(0x189466u,@"Table X Position to Isocenter",@"TableXPositionToIsocenter",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _TableYPositionToIsocenter = null;
			public static DicomTableItem TableYPositionToIsocenter 
			{ 
				get
				{
					// The Y position uses the same single-value FL pattern as the X position, at
					// tag 0x189467u.
					return _TableYPositionToIsocenter ?? (_TableYPositionToIsocenter = new DicomTableItem(0x189467u,@"Table Y Position to Isocenter",@"TableYPositionToIsocenter",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _TableZPositionToIsocenter = null;
			public static DicomTableItem TableZPositionToIsocenter 
			{ 
				get
				{
					// The Z position uses the same single-value FL pattern, at tag 0x189468u.
					return _TableZPositionToIsocenter ?? (_TableZPositionToIsocenter = new DicomTableItem(0x189468u,@"Table Z Position to Isocenter",@"TableZPositionToIsocenter",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _TableHorizontalRotationAngle = null;
			public static DicomTableItem TableHorizontalRotationAngle 
			{ 
				get
				{
					// The table rotation and tilt angles at 0x9469 to 0x9471 each hold one FL
					// value.
					return _TableHorizontalRotationAngle ?? (_TableHorizontalRotationAngle = new DicomTableItem(0x189469u,@"Table Horizontal Rotation Angle",@"TableHorizontalRotationAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _TableHeadTiltAngle = null;
			public static DicomTableItem TableHeadTiltAngle 
			{ 
				get
				{
					return _TableHeadTiltAngle ?? (_TableHeadTiltAngle = new DicomTableItem(0x189470u,@"Table Head Tilt Angle",@"TableHeadTiltAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _TableCradleTiltAngle = null;
			public static DicomTableItem TableCradleTiltAngle 
			{ 
				get
				{
					return _TableCradleTiltAngle ?? (_TableCradleTiltAngle = new DicomTableItem(0x189471u,@"Table Cradle Tilt Angle",@"TableCradleTiltAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _FrameDisplayShutterSequence = null;
			public static DicomTableItem FrameDisplayShutterSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9472), with bounds 1,1.
					return _FrameDisplayShutterSequence ?? (_FrameDisplayShutterSequence = new DicomTableItem(0x189472u,@"Frame Display Shutter Sequence",@"FrameDisplayShutterSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _AcquiredImageAreaDoseProduct = null;
			public static DicomTableItem AcquiredImageAreaDoseProduct 
			{ 
				get
				{
					// Single FL value at tag (0018,9473).
					return _AcquiredImageAreaDoseProduct ?? (_AcquiredImageAreaDoseProduct = new DicomTableItem(0x189473u,@"Acquired Image Area Dose Product",@"AcquiredImageAreaDoseProduct",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _CArmPositionerTabletopRelationship = null;
			public static DicomTableItem CArmPositionerTabletopRelationship 
			{ 
				get
				{
					// The keyword drops the hyphen in "C-arm" and capitalizes the next letter,
					// giving CArmPositionerTabletopRelationship, which is also the property name.
					// CS, single valued.
					return _CArmPositionerTabletopRelationship ?? (_CArmPositionerTabletopRelationship = new DicomTableItem(0x189474u,@"C-arm Positioner Tabletop Relationship",@"CArmPositionerTabletopRelationship",DicomLib.VR.CS,1,1,0));
				}
			}

			static DicomTableItem _XRayGeometrySequence = null;
			public static DicomTableItem XRayGeometrySequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9476).
					return _XRayGeometrySequence ?? (_XRayGeometrySequence = new DicomTableItem(0x189476u,@"X-Ray Geometry Sequence",@"XRayGeometrySequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _IrradiationEventIdentificationSequence = null;
			public static DicomTableItem IrradiationEventIdentificationSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9477); the next entry jumps to element 0x9504.
					return _IrradiationEventIdentificationSequence ?? (_IrradiationEventIdentificationSequence = new DicomTableItem(0x189477u,@"Irradiation Event Identification Sequence",@"IrradiationEventIdentificationSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _XRay3DFrameTypeSequence = null;
			public static DicomTableItem XRay3DFrameTypeSequence 
			{ 
				get
				{
					// The tag jumps from 0x189477u to 0x189504u, and the X-Ray 3D entries from
					// here on keep the same lazy pattern. The keyword removes the spaces and
					// hyphen from "X-Ray 3D", giving XRay3D.
					return _XRay3DFrameTypeSequence ?? (_XRay3DFrameTypeSequence = new DicomTableItem(0x189504u,@"X-Ray 3D Frame Type Sequence",@"XRay3DFrameTypeSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _ContributingSourcesSequence = null;
			public static DicomTableItem ContributingSourcesSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9506).
					return _ContributingSourcesSequence ?? (_ContributingSourcesSequence = new DicomTableItem(0x189506u,@"Contributing Sources Sequence",@"ContributingSourcesSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _XRay3DAcquisitionSequence = null;
			public static DicomTableItem XRay3DAcquisitionSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9507).
					return _XRay3DAcquisitionSequence ?? (_XRay3DAcquisitionSequence = new DicomTableItem(0x189507u,@"X-Ray 3D Acquisition Sequence",@"XRay3DAcquisitionSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _PrimaryPositionerScanArc = null;
			public static DicomTableItem PrimaryPositionerScanArc 
			{ 
				get
				{
					// The primary and secondary scan arc entries at 0x9508 and 0x9509 each hold
					// one FL value.
					return _PrimaryPositionerScanArc ?? (_PrimaryPositionerScanArc = new DicomTableItem(0x189508u,@"Primary Positioner Scan Arc",@"PrimaryPositionerScanArc",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _SecondaryPositionerScanArc = null;
			public static DicomTableItem SecondaryPositionerScanArc 
			{ 
				get
				{
					return _SecondaryPositionerScanArc ?? (_SecondaryPositionerScanArc = new DicomTableItem(0x189509u,@"Secondary Positioner Scan Arc",@"SecondaryPositionerScanArc",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _PrimaryPositionerScanStartAngle = null;
			public static DicomTableItem PrimaryPositionerScanStartAngle 
			{ 
				get
				{
					// The start-angle entries at 0x9510 and 0x9511 follow the same single-value FL
					// pattern as the scan arcs before them.
					return _PrimaryPositionerScanStartAngle ?? (_PrimaryPositionerScanStartAngle = new DicomTableItem(0x189510u,@"Primary Positioner Scan Start Angle",@"PrimaryPositionerScanStartAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _SecondaryPositionerScanStartAngle = null;
			public static DicomTableItem SecondaryPositionerScanStartAngle 
			{ 
				get
				{
					return _SecondaryPositionerScanStartAngle ?? (_SecondaryPositionerScanStartAngle = new DicomTableItem(0x189511u,@"Secondary Positioner Scan Start Angle",@"SecondaryPositionerScanStartAngle",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _PrimaryPositionerIncrement = null;
			public static DicomTableItem PrimaryPositionerIncrement 
			{ 
				get
				{
					// Single FL value at tag 0x189514u; elements 0x9512 and 0x9513 have no entries
					// here.
					return _PrimaryPositionerIncrement ?? (_PrimaryPositionerIncrement = new DicomTableItem(0x189514u,@"Primary Positioner Increment",@"PrimaryPositionerIncrement",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _SecondaryPositionerIncrement = null;
			public static DicomTableItem SecondaryPositionerIncrement 
			{ 
				get
				{
					return _SecondaryPositionerIncrement ?? (_SecondaryPositionerIncrement = new DicomTableItem(0x189515u,@"Secondary Positioner Increment",@"SecondaryPositionerIncrement",DicomLib.VR.FL,1,1,0));
				}
			}

			static DicomTableItem _StartAcquisitionDateTime = null;
			public static DicomTableItem StartAcquisitionDateTime 
			{ 
				get
				{
					// DT is the DICOM date-time representation, which the standard encodes as a
					// character string. The start and end entries each take one value.
					return _StartAcquisitionDateTime ?? (_StartAcquisitionDateTime = new DicomTableItem(0x189516u,@"Start Acquisition DateTime",@"StartAcquisitionDateTime",DicomLib.VR.DT,1,1,0));
				}
			}

			static DicomTableItem _EndAcquisitionDateTime = null;
			public static DicomTableItem EndAcquisitionDateTime 
			{ 
				get
				{
					return _EndAcquisitionDateTime ?? (_EndAcquisitionDateTime = new DicomTableItem(0x189517u,@"End Acquisition DateTime",@"EndAcquisitionDateTime",DicomLib.VR.DT,1,1,0));
				}
			}

			static DicomTableItem _PrimaryPositionerIncrementSign = null;
			public static DicomTableItem PrimaryPositionerIncrementSign 
			{ 
				get
				{
					// The increment sign uses SS, a signed 16-bit integer, with bounds 1,1. It
					// sits beside the FL increment entries above at tags 0x9514 and 0x9515.
					return _PrimaryPositionerIncrementSign ?? (_PrimaryPositionerIncrementSign = new DicomTableItem(0x189518u,@"Primary Positioner Increment Sign",@"PrimaryPositionerIncrementSign",DicomLib.VR.SS,1,1,0));
				}
			}

			static DicomTableItem _SecondaryPositionerIncrementSign = null;
			public static DicomTableItem SecondaryPositionerIncrementSign 
			{ 
				get
				{
					return _SecondaryPositionerIncrementSign ?? (_SecondaryPositionerIncrementSign = new DicomTableItem(0x189519u,@"Secondary Positioner Increment Sign",@"SecondaryPositionerIncrementSign",DicomLib.VR.SS,1,1,0));
				}
			}

			static DicomTableItem _ApplicationName = null;
			public static DicomTableItem ApplicationName 
			{ 
				get
				{
					// The application name, version and manufacturer at 0x9524 to 0x9526 are three
					// single-value LO entries.
					return _ApplicationName ?? (_ApplicationName = new DicomTableItem(0x189524u,@"Application Name",@"ApplicationName",DicomLib.VR.LO,1,1,0));
				}
			}

			static DicomTableItem _ApplicationVersion = null;
			public static DicomTableItem ApplicationVersion 
			{ 
				get
				{
					return _ApplicationVersion ?? (_ApplicationVersion = new DicomTableItem(0x189525u,@"Application Version",@"ApplicationVersion",DicomLib.VR.LO,1,1,0));
				}
			}

			static DicomTableItem _ApplicationManufacturer = null;
			public static DicomTableItem ApplicationManufacturer 
			{ 
				get
				{
					return _ApplicationManufacturer ?? (_ApplicationManufacturer = new DicomTableItem(0x189526u,@"Application Manufacturer",@"ApplicationManufacturer",DicomLib.VR.LO,1,1,0));
				}
			}

			static DicomTableItem _AlgorithmType = null;
			public static DicomTableItem AlgorithmType 
			{ 
				get
				{
					// Single code-string value at tag (0018,9527).
					return _AlgorithmType ?? (_AlgorithmType = new DicomTableItem(0x189527u,@"Algorithm Type",@"AlgorithmType",DicomLib.VR.CS,1,1,0));
				}
			}

			static DicomTableItem _AlgorithmDescription = null;
			public static DicomTableItem AlgorithmDescription 
			{ 
				get
				{
					// Single long-string value at tag (0018,9528).
					return _AlgorithmDescription ?? (_AlgorithmDescription = new DicomTableItem(0x189528u,@"Algorithm Description",@"AlgorithmDescription",DicomLib.VR.LO,1,1,0));
				}
			}

			static DicomTableItem _XRay3DReconstructionSequence = null;
			public static DicomTableItem XRay3DReconstructionSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9530), followed by a single LO description at
					// 0x9531.
					return _XRay3DReconstructionSequence ?? (_XRay3DReconstructionSequence = new DicomTableItem(0x189530u,@"X-Ray 3D Reconstruction Sequence",@"XRay3DReconstructionSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _ReconstructionDescription = null;
			public static DicomTableItem ReconstructionDescription 
			{ 
				get
				{
					return _ReconstructionDescription ?? (_ReconstructionDescription = new DicomTableItem(0x189531u,@"Reconstruction Description",@"ReconstructionDescription",DicomLib.VR.LO,1,1,0));
				}
			}

			static DicomTableItem _PerProjectionAcquisitionSequence = null;
			public static DicomTableItem PerProjectionAcquisitionSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9538).
					return _PerProjectionAcquisitionSequence ?? (_PerProjectionAcquisitionSequence = new DicomTableItem(0x189538u,@"Per Projection Acquisition Sequence",@"PerProjectionAcquisitionSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _DetectorPositionSequence = null;
			public static DicomTableItem DetectorPositionSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9541).
					return _DetectorPositionSequence ?? (_DetectorPositionSequence = new DicomTableItem(0x189541u,@"Detector Position Sequence",@"DetectorPositionSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _XRayAcquisitionDoseSequence = null;
			public static DicomTableItem XRayAcquisitionDoseSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9542).
					return _XRayAcquisitionDoseSequence ?? (_XRayAcquisitionDoseSequence = new DicomTableItem(0x189542u,@"X-Ray Acquisition Dose Sequence",@"XRayAcquisitionDoseSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _XRaySourceIsocenterPrimaryAngle = null;
			public static DicomTableItem XRaySourceIsocenterPrimaryAngle 
			{ 
				get
				{
					// FD is the DICOM 64-bit floating-point representation. From element 0x9543
					// onward, the angles and offsets in this range use FD, while the earlier
					// positioner and table entries used FL.
					return _XRaySourceIsocenterPrimaryAngle ?? (_XRaySourceIsocenterPrimaryAngle = new DicomTableItem(0x189543u,@"X-Ray Source Isocenter Primary Angle",@"XRaySourceIsocenterPrimaryAngle",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _XRaySourceIsocenterSecondaryAngle = null;
			public static DicomTableItem XRaySourceIsocenterSecondaryAngle 
			{ 
				get
				{
					return _XRaySourceIsocenterSecondaryAngle ?? (_XRaySourceIsocenterSecondaryAngle = new DicomTableItem(0x189544u,@"X-Ray Source Isocenter Secondary Angle",@"XRaySourceIsocenterSecondaryAngle",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _BreastSupportIsocenterPrimaryAngle = null;
			public static DicomTableItem BreastSupportIsocenterPrimaryAngle 
			{ 
				get
				{
					// The breast support angles at 0x9545 and 0x9546 are single FD values, like
					// the X-Ray source angles just above.
					return _BreastSupportIsocenterPrimaryAngle ?? (_BreastSupportIsocenterPrimaryAngle = new DicomTableItem(0x189545u,@"Breast Support Isocenter Primary Angle",@"BreastSupportIsocenterPrimaryAngle",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _BreastSupportIsocenterSecondaryAngle = null;
			public static DicomTableItem BreastSupportIsocenterSecondaryAngle 
			{ 
				get
				{
					return _BreastSupportIsocenterSecondaryAngle ?? (_BreastSupportIsocenterSecondaryAngle = new DicomTableItem(0x189546u,@"Breast Support Isocenter Secondary Angle",@"BreastSupportIsocenterSecondaryAngle",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _BreastSupportXPositionToIsocenter = null;
			public static DicomTableItem BreastSupportXPositionToIsocenter 
			{ 
				get
				{
					// The breast support X, Y and Z offsets are three single-value FD attributes
					// at 0x9547 to 0x9549, not one attribute with three values.
					return _BreastSupportXPositionToIsocenter ?? (_BreastSupportXPositionToIsocenter = new DicomTableItem(0x189547u,@"Breast Support X Position to Isocenter",@"BreastSupportXPositionToIsocenter",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _BreastSupportYPositionToIsocenter = null;
			public static DicomTableItem BreastSupportYPositionToIsocenter 
			{ 
				get
				{
					return _BreastSupportYPositionToIsocenter ?? (_BreastSupportYPositionToIsocenter = new DicomTableItem(0x189548u,@"Breast Support Y Position to Isocenter",@"BreastSupportYPositionToIsocenter",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _BreastSupportZPositionToIsocenter = null;
			public static DicomTableItem BreastSupportZPositionToIsocenter 
			{ 
				get
				{
					return _BreastSupportZPositionToIsocenter ?? (_BreastSupportZPositionToIsocenter = new DicomTableItem(0x189549u,@"Breast Support Z Position to Isocenter",@"BreastSupportZPositionToIsocenter",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _DetectorIsocenterPrimaryAngle = null;
			public static DicomTableItem DetectorIsocenterPrimaryAngle 
			{ 
				get
				{
					// The detector angles at 0x9550 and 0x9551 use the same single-value FD
					// pattern.
					return _DetectorIsocenterPrimaryAngle ?? (_DetectorIsocenterPrimaryAngle = new DicomTableItem(0x189550u,@"Detector Isocenter Primary Angle",@"DetectorIsocenterPrimaryAngle",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _DetectorIsocenterSecondaryAngle = null;
			public static DicomTableItem DetectorIsocenterSecondaryAngle 
			{ 
				get
				{
					return _DetectorIsocenterSecondaryAngle ?? (_DetectorIsocenterSecondaryAngle = new DicomTableItem(0x189551u,@"Detector Isocenter Secondary Angle",@"DetectorIsocenterSecondaryAngle",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _DetectorXPositionToIsocenter = null;
			public static DicomTableItem DetectorXPositionToIsocenter 
			{ 
				get
				{
					// The detector X, Y and Z offsets at 0x9552 to 0x9554 mirror the breast
					// support offsets: three separate single-value FD entries.
					return _DetectorXPositionToIsocenter ?? (_DetectorXPositionToIsocenter = new DicomTableItem(0x189552u,@"Detector X Position to Isocenter",@"DetectorXPositionToIsocenter",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _DetectorYPositionToIsocenter = null;
			public static DicomTableItem DetectorYPositionToIsocenter 
			{ 
				get
				{
					return _DetectorYPositionToIsocenter ?? (_DetectorYPositionToIsocenter = new DicomTableItem(0x189553u,@"Detector Y Position to Isocenter",@"DetectorYPositionToIsocenter",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _DetectorZPositionToIsocenter = null;
			public static DicomTableItem DetectorZPositionToIsocenter 
			{ 
				get
				{
					return _DetectorZPositionToIsocenter ?? (_DetectorZPositionToIsocenter = new DicomTableItem(0x189554u,@"Detector Z Position to Isocenter",@"DetectorZPositionToIsocenter",DicomLib.VR.FD,1,1,0));
				}
			}

			static DicomTableItem _XRayGridSequence = null;
			public static DicomTableItem XRayGridSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9555).
					return _XRayGridSequence ?? (_XRayGridSequence = new DicomTableItem(0x189555u,@"X-Ray Grid Sequence",@"XRayGridSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _XRayFilterSequence = null;
			public static DicomTableItem XRayFilterSequence 
			{ 
				get
				{
					// Sequence entry at tag (0018,9556).
					return _XRayFilterSequence ?? (_XRayFilterSequence = new DicomTableItem(0x189556u,@"X-Ray Filter Sequence",@"XRayFilterSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _DetectorActiveAreaTLHCPosition = null;
			public static DicomTableItem DetectorActiveAreaTLHCPosition 
			{ 
				get
				{
					// The bounds 3,3 require exactly three double values in this one attribute, in
					// contrast with the separate X, Y and Z entries above.
					return _DetectorActiveAreaTLHCPosition ?? (_DetectorActiveAreaTLHCPosition = new DicomTableItem(0x189557u,@"Detector Active Area TLHC Position",@"DetectorActiveAreaTLHCPosition",DicomLib.VR.FD,3,3,0));
				}
			}

			static DicomTableItem _DetectorActiveAreaOrientation = null;
			public static DicomTableItem DetectorActiveAreaOrientation 
			{ 
				get
				{
					// The bounds 6,6 require exactly six double values, the largest fixed count
					// among the entries in this class.
					return _DetectorActiveAreaOrientation ?? (_DetectorActiveAreaOrientation = new DicomTableItem(0x189558u,@"Detector Active Area Orientation",@"DetectorActiveAreaOrientation",DicomLib.VR.FD,6,6,0));
				}
			}

			static DicomTableItem _PositionerPrimaryAngleDirection = null;
			public static DicomTableItem PositionerPrimaryAngleDirection 
			{ 
				get
				{
					// Single code-string value at tag (0018,9559).
					return _PositionerPrimaryAngleDirection ?? (_PositionerPrimaryAngleDirection = new DicomTableItem(0x189559u,@"Positioner Primary Angle Direction",@"PositionerPrimaryAngleDirection",DicomLib.VR.CS,1,1,0));
				}
			}

			static DicomTableItem _DiffusionBMatrixSequence = null;
			public static DicomTableItem DiffusionBMatrixSequence 
			{ 
				get
				{
					// Tag 0x189601u is the first entry after 0x189559u; the elements between them
					// have no entries here. It is an SQ entry with bounds 1,1.
					return _DiffusionBMatrixSequence ?? (_DiffusionBMatrixSequence = new DicomTableItem(0x189601u,@"Diffusion b-matrix Sequence",@"DiffusionBMatrixSequence",DicomLib.VR.SQ,1,1,0));
				}
			}

			static DicomTableItem _DiffusionBValueXX = null;
			public static DicomTableItem DiffusionBValueXX 
			{ 
				get
				{
					// The last entry in this range is a single FD value. Tag 0x189602u splits into
					// group 0x0018 (0x189602 >> 16) and element 0x9602 (0x189602 & 0xFFFF), the
					// highest element reached by any entry here.
					return _DiffusionBValueXX ?? (_DiffusionBValueXX = new DicomTableItem(0x189602u,@"Diffusion b-value XX",@"DiffusionBValueXX",DicomLib.VR.FD,1,1,0));
				}
			}

		}
	}
}
