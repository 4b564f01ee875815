/*
 * Defines DICOM dictionary entries for tags (0018,6056) through (0018,9054), each reached by its
 * keyword as a static property of the nested ItemByKeyword class. Each getter reads a static field
 * named after the property with a leading underscore. Only while that field is null does the
 * getter build a DicomTableItem from the packed tag, display name, keyword, value representation,
 * two multiplicity bounds and a mask value; it then stores the item and returns it. The properties
 * share no state, so they may be read in any order, and every entry here passes TagMaskEnum.None.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// Properties appear in ascending order of their packed tag, from 1597526u here to
            /// 1609812u in the last entry. A new attribute belongs at the spot its tag dictates.
            /// Neighbouring tags need not be consecutive: this one is followed by 1597528u.
            /// </summary>
            public static DicomTableItem NumberOfTableEntries
            {
                // Repeated reads after the first return the same stored reference, so callers may
                // compare entries by reference once a property has been read.
                get
                {
                    // If _NumberOfTableEntries is null, the parenthesised assignment both stores
                    // the new item and yields it as the value of the ?? expression. The first
                    // argument packs the DICOM group into the high 16 bits and the element into
                    // the low 16. For example, 1597526 is 0x00186056, which is group 0x0018,
                    // element 0x6056, the lower end of the range in the file name. UL with bounds
                    // 1,1 is a single unsigned 32-bit value.
                    return _NumberOfTableEntries ?? (_NumberOfTableEntries = new DicomTableItem(1597526u,"Number of Table Entries","NumberOfTableEntries",DicomLib.VR.UL,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1597528 is 0x00186058, two element numbers after Number of Table Entries, in the
            /// same group 0x0018.
            /// </summary>
            public static DicomTableItem TableOfPixelValues
            {
                get
                {
                    // Where the standard gives a multiplicity of 1-n, the upper bound is written
                    // as -1. Table of Pixel Values therefore holds one or more UL values, unlike
                    // the fixed 1,1 of the entry above.
                    return _TableOfPixelValues ?? (_TableOfPixelValues = new DicomTableItem(1597528u,"Table of Pixel Values","TableOfPixelValues",DicomLib.VR.UL,1,-1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TableOfParameterValues
            {
                get
                {
                    // FL is the standard's 32-bit IEEE floating-point representation, with any
                    // number of values from one up. 1597530 is 0x0018605A.
                    return _TableOfParameterValues ?? (_TableOfParameterValues = new DicomTableItem(1597530u,"Table of Parameter Values","TableOfParameterValues",DicomLib.VR.FL,1,-1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem RWaveTimeVector
            {
                get
                {
                    // 1597536 is 0x00186060, the last tag in the 0x60xx block here. Like the two
                    // tables before it, it takes one or more FL values.
                    return _RWaveTimeVector ?? (_RWaveTimeVector = new DicomTableItem(1597536u,"R Wave Time Vector","RWaveTimeVector",DicomLib.VR.FL,1,-1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1601536 is 0x00187000. The element number jumps from 0x6060 to 0x7000 here, and the
            /// detector attributes that follow share this 0x70xx block.
            /// </summary>
            public static DicomTableItem DetectorConditionsNominalFlag
            {
                get
                {
                    // CS is the standard's code string: one short uppercase code from a defined
                    // set, here exactly one value.
                    return _DetectorConditionsNominalFlag ?? (_DetectorConditionsNominalFlag = new DicomTableItem(1601536u,"Detector Conditions Nominal Flag","DetectorConditionsNominalFlag",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorTemperature
            {
                get
                {
                    // DS is a decimal number written as text rather than in binary, so the entry
                    // records the textual form, not the numeric type a reader converts to. 1601537
                    // is 0x00187001.
                    return _DetectorTemperature ?? (_DetectorTemperature = new DicomTableItem(1601537u,"Detector Temperature","DetectorTemperature",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorType
            {
                get
                {
                    // 1601540 is 0x00187004. Element numbers inside this block skip values, so the
                    // next entry is 0x7005, not 0x7002.
                    return _DetectorType ?? (_DetectorType = new DicomTableItem(1601540u,"Detector Type","DetectorType",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorConfiguration
            {
                get
                {
                    // The same CS with bounds 1,1 as Detector Type, one element number later.
                    return _DetectorConfiguration ?? (_DetectorConfiguration = new DicomTableItem(1601541u,"Detector Configuration","DetectorConfiguration",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorDescription
            {
                get
                {
                    // LT is the standard's long free-text representation. The standard treats it
                    // as a single value that backslashes do not split, which fits the 1,1 bounds.
                    return _DetectorDescription ?? (_DetectorDescription = new DicomTableItem(1601542u,"Detector Description","DetectorDescription",DicomLib.VR.LT,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorMode
            {
                get
                {
                    // 1601544 is 0x00187008. It is also LT, so the mode is free text rather than a
                    // coded CS value.
                    return _DetectorMode ?? (_DetectorMode = new DicomTableItem(1601544u,"Detector Mode","DetectorMode",DicomLib.VR.LT,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorID
            {
                get
                {
                    // SH is the standard's short string. 1601546 is 0x0018700A.
                    return _DetectorID ?? (_DetectorID = new DicomTableItem(1601546u,"Detector ID","DetectorID",DicomLib.VR.SH,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DateOfLastDetectorCalibration
            {
                get
                {
                    // DA is the standard's date representation, a text date of the form YYYYMMDD.
                    // 1601548 is 0x0018700C.
                    return _DateOfLastDetectorCalibration ?? (_DateOfLastDetectorCalibration = new DicomTableItem(1601548u,"Date of Last Detector Calibration","DateOfLastDetectorCalibration",DicomLib.VR.DA,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TimeOfLastDetectorCalibration
            {
                get
                {
                    // TM is the standard's time-of-day text, paired with the DA entry just before
                    // it. 1601550 is 0x0018700E.
                    return _TimeOfLastDetectorCalibration ?? (_TimeOfLastDetectorCalibration = new DicomTableItem(1601550u,"Time of Last Detector Calibration","TimeOfLastDetectorCalibration",DicomLib.VR.TM,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ExposuresOnDetectorSinceLastCalibration
            {
                get
                {
                    // IS is an integer written as text, used here for an exposure count. 1601552
                    // is 0x00187010.
                    return _ExposuresOnDetectorSinceLastCalibration ?? (_ExposuresOnDetectorSinceLastCalibration = new DicomTableItem(1601552u,"Exposures on Detector Since Last Calibration","ExposuresOnDetectorSinceLastCalibration",DicomLib.VR.IS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ExposuresOnDetectorSinceManufactured
            {
                get
                {
                    // Same IS representation as the calibration count, at the next element,
                    // 0x00187011.
                    return _ExposuresOnDetectorSinceManufactured ?? (_ExposuresOnDetectorSinceManufactured = new DicomTableItem(1601553u,"Exposures on Detector Since Manufactured","ExposuresOnDetectorSinceManufactured",DicomLib.VR.IS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorTimeSinceLastExposure
            {
                get
                {
                    // 1601554 is 0x00187012. This and the next two entries carry one DS decimal
                    // string each.
                    return _DetectorTimeSinceLastExposure ?? (_DetectorTimeSinceLastExposure = new DicomTableItem(1601554u,"Detector Time Since Last Exposure","DetectorTimeSinceLastExposure",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorActiveTime
            {
                get
                {
                    // 1601556 is 0x00187014, again a single decimal string.
                    return _DetectorActiveTime ?? (_DetectorActiveTime = new DicomTableItem(1601556u,"Detector Active Time","DetectorActiveTime",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorActivationOffsetFromExposure
            {
                get
                {
                    // 1601558 is 0x00187016.
                    return _DetectorActivationOffsetFromExposure ?? (_DetectorActivationOffsetFromExposure = new DicomTableItem(1601558u,"Detector Activation Offset From Exposure","DetectorActivationOffsetFromExposure",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorBinning
            {
                get
                {
                    // Bounds 2,2 require exactly two decimal values, neither fewer nor more.
                    // 1601562 is 0x0018701A.
                    return _DetectorBinning ?? (_DetectorBinning = new DicomTableItem(1601562u,"Detector Binning","DetectorBinning",DicomLib.VR.DS,2,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorElementPhysicalSize
            {
                get
                {
                    // 1601568 is 0x00187020, the start of a run of two-valued DS entries for
                    // element size and spacing.
                    return _DetectorElementPhysicalSize ?? (_DetectorElementPhysicalSize = new DicomTableItem(1601568u,"Detector Element Physical Size","DetectorElementPhysicalSize",DicomLib.VR.DS,2,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorElementSpacing
            {
                get
                {
                    // Also exactly two DS values. 1601570 is 0x00187022.
                    return _DetectorElementSpacing ?? (_DetectorElementSpacing = new DicomTableItem(1601570u,"Detector Element Spacing","DetectorElementSpacing",DicomLib.VR.DS,2,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorActiveShape
            {
                get
                {
                    // A single CS code, unlike the two-valued geometry entries around it.
                    return _DetectorActiveShape ?? (_DetectorActiveShape = new DicomTableItem(1601572u,"Detector Active Shape","DetectorActiveShape",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorActiveDimensions
            {
                get
                {
                    // Bounds 1,2 allow one or two DS values. The display name keeps "(s)", while
                    // the keyword and property name drop the parentheses so they stay valid
                    // identifiers.
                    return _DetectorActiveDimensions ?? (_DetectorActiveDimensions = new DicomTableItem(1601574u,"Detector Active Dimension(s)","DetectorActiveDimensions",DicomLib.VR.DS,1,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorActiveOrigin
            {
                get
                {
                    // 1601576 is 0x00187028, with exactly two DS values.
                    return _DetectorActiveOrigin ?? (_DetectorActiveOrigin = new DicomTableItem(1601576u,"Detector Active Origin","DetectorActiveOrigin",DicomLib.VR.DS,2,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorManufacturerName
            {
                get
                {
                    // LO is the standard's long string, longer than SH but still a single line.
                    // 1601578 is 0x0018702A.
                    return _DetectorManufacturerName ?? (_DetectorManufacturerName = new DicomTableItem(1601578u,"Detector Manufacturer Name","DetectorManufacturerName",DicomLib.VR.LO,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DetectorManufacturerModelName
            {
                get
                {
                    // The display name contains an apostrophe that the keyword omits. The third
                    // argument always equals the property name, so lookups by keyword never see
                    // the punctuation.
                    return _DetectorManufacturerModelName ?? (_DetectorManufacturerModelName = new DicomTableItem(1601579u,"Detector Manufacturer's Model Name","DetectorManufacturerModelName",DicomLib.VR.LO,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1601584 is 0x00187030, the start of the field-of-view entries.
            /// </summary>
            public static DicomTableItem FieldOfViewOrigin
            {
                get
                {
                    // Exactly two DS values, as with the detector origin at 0x00187028.
                    return _FieldOfViewOrigin ?? (_FieldOfViewOrigin = new DicomTableItem(1601584u,"Field of View Origin","FieldOfViewOrigin",DicomLib.VR.DS,2,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem FieldOfViewRotation
            {
                get
                {
                    // One DS value. 1601586 is 0x00187032.
                    return _FieldOfViewRotation ?? (_FieldOfViewRotation = new DicomTableItem(1601586u,"Field of View Rotation","FieldOfViewRotation",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem FieldOfViewHorizontalFlip
            {
                get
                {
                    // A single CS code. 1601588 is 0x00187034.
                    return _FieldOfViewHorizontalFlip ?? (_FieldOfViewHorizontalFlip = new DicomTableItem(1601588u,"Field of View Horizontal Flip","FieldOfViewHorizontalFlip",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem PixelDataAreaOriginRelativeToFOV
            {
                get
                {
                    // This entry uses FL with exactly two values, while the field-of-view origin
                    // above uses DS. The representation is set per attribute, not per block.
                    // 1601590 is 0x00187036.
                    return _PixelDataAreaOriginRelativeToFOV ?? (_PixelDataAreaOriginRelativeToFOV = new DicomTableItem(1601590u,"Pixel Data Area Origin Relative To FOV","PixelDataAreaOriginRelativeToFOV",DicomLib.VR.FL,2,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem PixelDataAreaRotationAngleRelativeToFOV
            {
                get
                {
                    // A single FL value. 1601592 is 0x00187038.
                    return _PixelDataAreaRotationAngleRelativeToFOV ?? (_PixelDataAreaRotationAngleRelativeToFOV = new DicomTableItem(1601592u,"Pixel Data Area Rotation Angle Relative To FOV","PixelDataAreaRotationAngleRelativeToFOV",DicomLib.VR.FL,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1601600 is 0x00187040, the first grid entry.
            /// </summary>
            public static DicomTableItem GridAbsorbingMaterial
            {
                get
                {
                    // Material is stored as LT free text, not a CS code, so it can hold any
                    // description.
                    return _GridAbsorbingMaterial ?? (_GridAbsorbingMaterial = new DicomTableItem(1601600u,"Grid Absorbing Material","GridAbsorbingMaterial",DicomLib.VR.LT,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem GridSpacingMaterial
            {
                get
                {
                    // 1601601 is 0x00187041, also LT.
                    return _GridSpacingMaterial ?? (_GridSpacingMaterial = new DicomTableItem(1601601u,"Grid Spacing Material","GridSpacingMaterial",DicomLib.VR.LT,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem GridThickness
            {
                get
                {
                    // 1601602 is 0x00187042, a single DS.
                    return _GridThickness ?? (_GridThickness = new DicomTableItem(1601602u,"Grid Thickness","GridThickness",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem GridPitch
            {
                get
                {
                    // 1601604 is 0x00187044.
                    return _GridPitch ?? (_GridPitch = new DicomTableItem(1601604u,"Grid Pitch","GridPitch",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem GridAspectRatio
            {
                get
                {
                    // IS with bounds 2,2: exactly two integer strings. This is the only two-valued
                    // IS entry here.
                    return _GridAspectRatio ?? (_GridAspectRatio = new DicomTableItem(1601606u,"Grid Aspect Ratio","GridAspectRatio",DicomLib.VR.IS,2,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem GridPeriod
            {
                get
                {
                    // 1601608 is 0x00187048.
                    return _GridPeriod ?? (_GridPeriod = new DicomTableItem(1601608u,"Grid Period","GridPeriod",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem GridFocalDistance
            {
                get
                {
                    // 1601612 is 0x0018704C, the last grid entry.
                    return _GridFocalDistance ?? (_GridFocalDistance = new DicomTableItem(1601612u,"Grid Focal Distance","GridFocalDistance",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1601616 is 0x00187050, where the filter entries begin.
            /// </summary>
            public static DicomTableItem FilterMaterial
            {
                get
                {
                    // CS with bounds 1,-1: one or more codes, following the standard's 1-n
                    // multiplicity.
                    return _FilterMaterial ?? (_FilterMaterial = new DicomTableItem(1601616u,"Filter Material","FilterMaterial",DicomLib.VR.CS,1,-1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem FilterThicknessMinimum
            {
                get
                {
                    // One or more DS values. 1601618 is 0x00187052.
                    return _FilterThicknessMinimum ?? (_FilterThicknessMinimum = new DicomTableItem(1601618u,"Filter Thickness Minimum","FilterThicknessMinimum",DicomLib.VR.DS,1,-1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem FilterThicknessMaximum
            {
                get
                {
                    // Same shape as the minimum entry, two element numbers later at 0x00187054.
                    return _FilterThicknessMaximum ?? (_FilterThicknessMaximum = new DicomTableItem(1601620u,"Filter Thickness Maximum","FilterThicknessMaximum",DicomLib.VR.DS,1,-1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem FilterBeamPathLengthMinimum
            {
                get
                {
                    // One or more FL values. The filter thickness entries above use DS. 1601622 is
                    // 0x00187056.
                    return _FilterBeamPathLengthMinimum ?? (_FilterBeamPathLengthMinimum = new DicomTableItem(1601622u,"Filter Beam Path Length Minimum","FilterBeamPathLengthMinimum",DicomLib.VR.FL,1,-1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem FilterBeamPathLengthMaximum
            {
                get
                {
                    // 1601624 is 0x00187058, with the same FL 1,-1 shape as the minimum.
                    return _FilterBeamPathLengthMaximum ?? (_FilterBeamPathLengthMaximum = new DicomTableItem(1601624u,"Filter Beam Path Length Maximum","FilterBeamPathLengthMaximum",DicomLib.VR.FL,1,-1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1601632 is 0x00187060, the start of the exposure-control entries.
            /// </summary>
            public static DicomTableItem ExposureControlMode
            {
                get
                {
                    return _ExposureControlMode ?? (_ExposureControlMode = new DicomTableItem(1601632u,"Exposure Control Mode","ExposureControlMode",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// LT free text describing the coded mode in the entry above.
            /// </summary>
            public static DicomTableItem ExposureControlModeDescription
            {
                get
                {
                    return _ExposureControlModeDescription ?? (_ExposureControlModeDescription = new DicomTableItem(1601634u,"Exposure Control Mode Description","ExposureControlModeDescription",DicomLib.VR.LT,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ExposureStatus
            {
                get
                {
                    // 1601636 is 0x00187064.
                    return _ExposureStatus ?? (_ExposureStatus = new DicomTableItem(1601636u,"Exposure Status","ExposureStatus",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem PhototimerSetting
            {
                get
                {
                    // 1601637 is 0x00187065, a single DS.
                    return _PhototimerSetting ?? (_PhototimerSetting = new DicomTableItem(1601637u,"Phototimer Setting","PhototimerSetting",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1605968 is 0x00188150, so the element number jumps from the 0x70xx block to 0x81xx.
            /// </summary>
            public static DicomTableItem ExposureTimeInuS
            {
                get
                {
                    // The display name contains the micro sign, which the keyword spells as "u".
                    // Re-saving this file in an encoding without that character would change the
                    // display string, but not the keyword.
                    return _ExposureTimeInuS ?? (_ExposureTimeInuS = new DicomTableItem(1605968u,"Exposure Time in µS","ExposureTimeInuS",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem XRayTubeCurrentInuA
            {
                get
                {
                    // 1605969 is 0x00188151. It is paired with the exposure time and has the same
                    // naming rule for the micro sign.
                    return _XRayTubeCurrentInuA ?? (_XRayTubeCurrentInuA = new DicomTableItem(1605969u,"X-Ray Tube Current in µA","XRayTubeCurrentInuA",DicomLib.VR.DS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1609732 is 0x00189004, where the 0x90xx block of MR attributes begins.
            /// </summary>
            public static DicomTableItem ContentQualification
            {
                get
                {
                    return _ContentQualification ?? (_ContentQualification = new DicomTableItem(1609732u,"Content Qualification","ContentQualification",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem PulseSequenceName
            {
                get
                {
                    // SH single value, at 0x00189005.
                    return _PulseSequenceName ?? (_PulseSequenceName = new DicomTableItem(1609733u,"Pulse Sequence Name","PulseSequenceName",DicomLib.VR.SH,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MRImagingModifierSequence
            {
                get
                {
                    // SQ marks a sequence, whose value is a list of nested items rather than a
                    // scalar. Its bounds are still given as 1,1. 1609734 is 0x00189006.
                    return _MRImagingModifierSequence ?? (_MRImagingModifierSequence = new DicomTableItem(1609734u,"MR Imaging Modifier Sequence","MRImagingModifierSequence",DicomLib.VR.SQ,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem EchoPulseSequence
            {
                get
                {
                    // 1609736 is 0x00189008. Most MR technique entries from here on are single CS
                    // codes.
                    return _EchoPulseSequence ?? (_EchoPulseSequence = new DicomTableItem(1609736u,"Echo Pulse Sequence","EchoPulseSequence",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem InversionRecovery
            {
                get
                {
                    return _InversionRecovery ?? (_InversionRecovery = new DicomTableItem(1609737u,"Inversion Recovery","InversionRecovery",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem FlowCompensation
            {
                get
                {
                    // 1609744 is 0x00189010. The element numbers here are hexadecimal, so 0x900A
                    // to 0x900F fall between this and the entry before.
                    return _FlowCompensation ?? (_FlowCompensation = new DicomTableItem(1609744u,"Flow Compensation","FlowCompensation",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MultipleSpinEcho
            {
                get
                {
                    return _MultipleSpinEcho ?? (_MultipleSpinEcho = new DicomTableItem(1609745u,"Multiple Spin Echo","MultipleSpinEcho",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MultiPlanarExcitation
            {
                get
                {
                    // The display name's hyphen and lowercase "planar" become "MultiPlanar" in the
                    // keyword.
                    return _MultiPlanarExcitation ?? (_MultiPlanarExcitation = new DicomTableItem(1609746u,"Multi-planar Excitation","MultiPlanarExcitation",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem PhaseContrast
            {
                get
                {
                    return _PhaseContrast ?? (_PhaseContrast = new DicomTableItem(1609748u,"Phase Contrast","PhaseContrast",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TimeOfFlightContrast
            {
                get
                {
                    // 1609749 is 0x00189015.
                    return _TimeOfFlightContrast ?? (_TimeOfFlightContrast = new DicomTableItem(1609749u,"Time of Flight Contrast","TimeOfFlightContrast",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem Spoiling
            {
                get
                {
                    return _Spoiling ?? (_Spoiling = new DicomTableItem(1609750u,"Spoiling","Spoiling",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem SteadyStatePulseSequence
            {
                get
                {
                    // 1609751 is 0x00189017.
                    return _SteadyStatePulseSequence ?? (_SteadyStatePulseSequence = new DicomTableItem(1609751u,"Steady State Pulse Sequence","SteadyStatePulseSequence",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem EchoPlanarPulseSequence
            {
                get
                {
                    return _EchoPlanarPulseSequence ?? (_EchoPlanarPulseSequence = new DicomTableItem(1609752u,"Echo Planar Pulse Sequence","EchoPlanarPulseSequence",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TagAngleFirstAxis
            {
                get
                {
                    // FD is the standard's 64-bit floating-point representation, wider than FL.
                    // 1609753 is 0x00189019.
                    return _TagAngleFirstAxis ?? (_TagAngleFirstAxis = new DicomTableItem(1609753u,"Tag Angle First Axis","TagAngleFirstAxis",DicomLib.VR.FD,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MagnetizationTransfer
            {
                get
                {
                    // 1609760 is 0x00189020, so the element number passes from 0x9019 to 0x9020.
                    return _MagnetizationTransfer ?? (_MagnetizationTransfer = new DicomTableItem(1609760u,"Magnetization Transfer","MagnetizationTransfer",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem T2Preparation
            {
                get
                {
                    return _T2Preparation ?? (_T2Preparation = new DicomTableItem(1609761u,"T2 Preparation","T2Preparation",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem BloodSignalNulling
            {
                get
                {
                    // 1609762 is 0x00189022.
                    return _BloodSignalNulling ?? (_BloodSignalNulling = new DicomTableItem(1609762u,"Blood Signal Nulling","BloodSignalNulling",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem SaturationRecovery
            {
                get
                {
                    return _SaturationRecovery ?? (_SaturationRecovery = new DicomTableItem(1609764u,"Saturation Recovery","SaturationRecovery",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem SpectrallySelectedSuppression
            {
                get
                {
                    // 1609765 is 0x00189025.
                    return _SpectrallySelectedSuppression ?? (_SpectrallySelectedSuppression = new DicomTableItem(1609765u,"Spectrally Selected Suppression","SpectrallySelectedSuppression",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem SpectrallySelectedExcitation
            {
                get
                {
                    return _SpectrallySelectedExcitation ?? (_SpectrallySelectedExcitation = new DicomTableItem(1609766u,"Spectrally Selected Excitation","SpectrallySelectedExcitation",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem SpatialPresaturation
            {
                get
                {
                    // The display name is hyphenated as "Pre-saturation", and the keyword joins it
                    // as "Presaturation".
                    return _SpatialPresaturation ?? (_SpatialPresaturation = new DicomTableItem(1609767u,"Spatial Pre-saturation","SpatialPresaturation",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem Tagging
            {
                get
                {
                    return _Tagging ?? (_Tagging = new DicomTableItem(1609768u,"Tagging","Tagging",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem OversamplingPhase
            {
                get
                {
                    // 1609769 is 0x00189029.
                    return _OversamplingPhase ?? (_OversamplingPhase = new DicomTableItem(1609769u,"Oversampling Phase","OversamplingPhase",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TagSpacingFirstDimension
            {
                get
                {
                    // A single FD value. 1609776 is 0x00189030.
                    return _TagSpacingFirstDimension ?? (_TagSpacingFirstDimension = new DicomTableItem(1609776u,"Tag Spacing First Dimension","TagSpacingFirstDimension",DicomLib.VR.FD,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem GeometryOfKSpaceTraversal
            {
                get
                {
                    // The display name writes lowercase "k-Space", and the keyword capitalises it
                    // as "KSpace".
                    return _GeometryOfKSpaceTraversal ?? (_GeometryOfKSpaceTraversal = new DicomTableItem(1609778u,"Geometry of k-Space Traversal","GeometryOfKSpaceTraversal",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem SegmentedKSpaceTraversal
            {
                get
                {
                    return _SegmentedKSpaceTraversal ?? (_SegmentedKSpaceTraversal = new DicomTableItem(1609779u,"Segmented k-Space Traversal","SegmentedKSpaceTraversal",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem RectilinearPhaseEncodeReordering
            {
                get
                {
                    // 1609780 is 0x00189034.
                    return _RectilinearPhaseEncodeReordering ?? (_RectilinearPhaseEncodeReordering = new DicomTableItem(1609780u,"Rectilinear Phase Encode Reordering","RectilinearPhaseEncodeReordering",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TagThickness
            {
                get
                {
                    // A single FD value, like the other tag geometry entries at 0x9019 and 0x9030.
                    // 1609781 is 0x00189035.
                    return _TagThickness ?? (_TagThickness = new DicomTableItem(1609781u,"Tag Thickness","TagThickness",DicomLib.VR.FD,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem PartialFourierDirection
            {
                get
                {
                    return _PartialFourierDirection ?? (_PartialFourierDirection = new DicomTableItem(1609782u,"Partial Fourier Direction","PartialFourierDirection",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CardiacSynchronizationTechnique
            {
                get
                {
                    // 1609783 is 0x00189037.
                    return _CardiacSynchronizationTechnique ?? (_CardiacSynchronizationTechnique = new DicomTableItem(1609783u,"Cardiac Synchronization Technique","CardiacSynchronizationTechnique",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ReceiveCoilManufacturerName
            {
                get
                {
                    // 1609793 is 0x00189041, an LO single value.
                    return _ReceiveCoilManufacturerName ?? (_ReceiveCoilManufacturerName = new DicomTableItem(1609793u,"Receive Coil Manufacturer Name","ReceiveCoilManufacturerName",DicomLib.VR.LO,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MRReceiveCoilSequence
            {
                get
                {
                    // An SQ entry. The receive coil attributes that follow are separate entries
                    // here, not children of this property.
                    return _MRReceiveCoilSequence ?? (_MRReceiveCoilSequence = new DicomTableItem(1609794u,"MR Receive Coil Sequence","MRReceiveCoilSequence",DicomLib.VR.SQ,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ReceiveCoilType
            {
                get
                {
                    return _ReceiveCoilType ?? (_ReceiveCoilType = new DicomTableItem(1609795u,"Receive Coil Type","ReceiveCoilType",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem QuadratureReceiveCoil
            {
                get
                {
                    // 1609796 is 0x00189044.
                    return _QuadratureReceiveCoil ?? (_QuadratureReceiveCoil = new DicomTableItem(1609796u,"Quadrature Receive Coil","QuadratureReceiveCoil",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MultiCoilDefinitionSequence
            {
                get
                {
                    // An SQ entry at 0x00189045.
                    return _MultiCoilDefinitionSequence ?? (_MultiCoilDefinitionSequence = new DicomTableItem(1609797u,"Multi-Coil Definition Sequence","MultiCoilDefinitionSequence",DicomLib.VR.SQ,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MultiCoilConfiguration
            {
                get
                {
                    // LO, while the element name in the next entry is the shorter SH.
                    return _MultiCoilConfiguration ?? (_MultiCoilConfiguration = new DicomTableItem(1609798u,"Multi-Coil Configuration","MultiCoilConfiguration",DicomLib.VR.LO,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MultiCoilElementName
            {
                get
                {
                    return _MultiCoilElementName ?? (_MultiCoilElementName = new DicomTableItem(1609799u,"Multi-Coil Element Name","MultiCoilElementName",DicomLib.VR.SH,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MultiCoilElementUsed
            {
                get
                {
                    // 1609800 is 0x00189048.
                    return _MultiCoilElementUsed ?? (_MultiCoilElementUsed = new DicomTableItem(1609800u,"Multi-Coil Element Used","MultiCoilElementUsed",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem MRTransmitCoilSequence
            {
                get
                {
                    // An SQ entry. 1609801 is 0x00189049.
                    return _MRTransmitCoilSequence ?? (_MRTransmitCoilSequence = new DicomTableItem(1609801u,"MR Transmit Coil Sequence","MRTransmitCoilSequence",DicomLib.VR.SQ,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TransmitCoilManufacturerName
            {
                get
                {
                    // 1609808 is 0x00189050, so the element number passes from 0x9049 to 0x9050.
                    return _TransmitCoilManufacturerName ?? (_TransmitCoilManufacturerName = new DicomTableItem(1609808u,"Transmit Coil Manufacturer Name","TransmitCoilManufacturerName",DicomLib.VR.LO,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TransmitCoilType
            {
                get
                {
                    // 1609809 is 0x00189051.
                    return _TransmitCoilType ?? (_TransmitCoilType = new DicomTableItem(1609809u,"Transmit Coil Type","TransmitCoilType",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem SpectralWidth
            {
                get
                {
                    // FD with bounds 1,2: one or two 64-bit values. 1609810 is 0x00189052.
                    return _SpectralWidth ?? (_SpectralWidth = new DicomTableItem(1609810u,"Spectral Width","SpectralWidth",DicomLib.VR.FD,1,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ChemicalShiftReference
            {
                get
                {
                    // Same FD 1,2 shape as the spectral width. 1609811 is 0x00189053.
                    return _ChemicalShiftReference ?? (_ChemicalShiftReference = new DicomTableItem(1609811u,"Chemical Shift Reference","ChemicalShiftReference",DicomLib.VR.FD,1,2,DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem VolumeLocalizationTechnique
            {
                get
                {
                    // 1609812 is 0x00189054, the upper end of the range in the file name and the
                    // highest tag here. An entry with a higher tag would fall outside the range
                    // that name states.
                    return _VolumeLocalizationTechnique ?? (_VolumeLocalizationTechnique = new DicomTableItem(1609812u,"Volume Localization Technique","VolumeLocalizationTechnique",DicomLib.VR.CS,1,1,DicomTableItem.TagMaskEnum.None));
                }
            }
        }
    }
}
