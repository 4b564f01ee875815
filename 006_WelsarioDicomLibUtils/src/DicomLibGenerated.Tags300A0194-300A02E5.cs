/*
 * Hands out DicomTableItem descriptors by keyword for a run of DICOM attributes in group 0x300A,
 * elements 0x0194 to 0x02E5, each exposed as a static read-only property. Every getter follows one
 * pattern. It checks its backing field, builds the item on the first read only, and stores it so
 * every later read returns that same object. The constructor receives a numeric tag, a display
 * name, a keyword, a value representation from DicomLib.VR, two counts and TagMaskEnum.NoMask. The
 * properties share no state with each other, so they can be read in any order, and nothing is
 * built until a property is first touched.
 */
using System;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {

            /// <summary>
            /// Tag 805962132 is 0x300A0194, the lowest element in this range: the group 0x300A sits
            /// in the upper 16 bits and the element in the lower 16. VR SH marks a short string,
            /// and the counts 1, 1 are the pair almost every entry here uses.
            /// </summary>
            public static DicomTableItem FixationDeviceLabel
            {
                // Reads never rebuild the item. The first read fills the backing field, and every
                // later read returns that stored instance.
                get
                {
                    // The null-coalescing operator tests the field first, so the constructor runs
                    // only while the field is null. The parenthesised assignment evaluates to the
                    // new item, which is both stored and returned in one expression.
                    return _FixationDeviceLabel ?? (_FixationDeviceLabel = new DicomTableItem( 805962132, @"Fixation Device Label", @"FixationDeviceLabel", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962134 is 0x300A0196. VR ST is short text, a longer free-text form than the
            /// SH label above.
            /// </summary>
            public static DicomTableItem FixationDeviceDescription
            {
                get
                {
                    // The display name differs from the keyword only by its spaces. Both are
                    // verbatim strings with no escapes.
                    return _FixationDeviceDescription ?? (_FixationDeviceDescription = new DicomTableItem( 805962134, @"Fixation Device Description", @"FixationDeviceDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962136 is 0x300A0198, held as SH like the label.
            /// </summary>
            public static DicomTableItem FixationDevicePosition
            {
                get
                {
                    return _FixationDevicePosition ?? (_FixationDevicePosition = new DicomTableItem( 805962136, @"Fixation Device Position", @"FixationDevicePosition", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962137 is 0x300A0199, the odd element right after the position entry. FL
            /// holds one 32-bit binary float, not a decimal string.
            /// </summary>
            public static DicomTableItem FixationDevicePitchAngle
            {
                get
                {
                    return _FixationDevicePitchAngle ?? (_FixationDevicePitchAngle = new DicomTableItem( 805962137, @"Fixation Device Pitch Angle", @"FixationDevicePitchAngle", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962138 is 0x300A019A, with the same FL representation and 1, 1 counts as the
            /// pitch angle.
            /// </summary>
            public static DicomTableItem FixationDeviceRollAngle
            {
                get
                {
                    return _FixationDeviceRollAngle ?? (_FixationDeviceRollAngle = new DicomTableItem( 805962138, @"Fixation Device Roll Angle", @"FixationDeviceRollAngle", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962144 is 0x300A01A0. VR SQ marks a sequence, whose value is nested items
            /// rather than text or numbers; the shielding entries that follow use the next even
            /// elements.
            /// </summary>
            public static DicomTableItem ShieldingDeviceSequence
            {
                get
                {
                    return _ShieldingDeviceSequence ?? (_ShieldingDeviceSequence = new DicomTableItem( 805962144, @"Shielding Device Sequence", @"ShieldingDeviceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962146 is 0x300A01A2. CS is a code string taken from defined terms.
            /// </summary>
            public static DicomTableItem ShieldingDeviceType
            {
                get
                {
                    return _ShieldingDeviceType ?? (_ShieldingDeviceType = new DicomTableItem( 805962146, @"Shielding Device Type", @"ShieldingDeviceType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962148 is 0x300A01A4, an SH label. It mirrors the fixation label at 0x0194,
            /// offset by 0x10.
            /// </summary>
            public static DicomTableItem ShieldingDeviceLabel
            {
                get
                {
                    return _ShieldingDeviceLabel ?? (_ShieldingDeviceLabel = new DicomTableItem( 805962148, @"Shielding Device Label", @"ShieldingDeviceLabel", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962150 is 0x300A01A6, ST text, which is 0x10 above the fixation description
            /// at 0x0196.
            /// </summary>
            public static DicomTableItem ShieldingDeviceDescription
            {
                get
                {
                    return _ShieldingDeviceDescription ?? (_ShieldingDeviceDescription = new DicomTableItem( 805962150, @"Shielding Device Description", @"ShieldingDeviceDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962152 is 0x300A01A8, SH. The shielding run stops here and has no FL angle
            /// entries like the fixation run.
            /// </summary>
            public static DicomTableItem ShieldingDevicePosition
            {
                get
                {
                    return _ShieldingDevicePosition ?? (_ShieldingDevicePosition = new DicomTableItem( 805962152, @"Shielding Device Position", @"ShieldingDevicePosition", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962160 is 0x300A01B0, a CS code string.
            /// </summary>
            public static DicomTableItem SetupTechnique
            {
                get
                {
                    return _SetupTechnique ?? (_SetupTechnique = new DicomTableItem( 805962160, @"Setup Technique", @"SetupTechnique", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962162 is 0x300A01B2, ST free text describing the technique coded just above.
            /// </summary>
            public static DicomTableItem SetupTechniqueDescription
            {
                get
                {
                    return _SetupTechniqueDescription ?? (_SetupTechniqueDescription = new DicomTableItem( 805962162, @"Setup Technique Description", @"SetupTechniqueDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962164 is 0x300A01B4, an SQ sequence that opens the setup-device entries at
            /// 0x01B6 to 0x01BC.
            /// </summary>
            public static DicomTableItem SetupDeviceSequence
            {
                get
                {
                    return _SetupDeviceSequence ?? (_SetupDeviceSequence = new DicomTableItem( 805962164, @"Setup Device Sequence", @"SetupDeviceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962166 is 0x300A01B6, CS.
            /// </summary>
            public static DicomTableItem SetupDeviceType
            {
                get
                {
                    return _SetupDeviceType ?? (_SetupDeviceType = new DicomTableItem( 805962166, @"Setup Device Type", @"SetupDeviceType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962168 is 0x300A01B8, SH.
            /// </summary>
            public static DicomTableItem SetupDeviceLabel
            {
                get
                {
                    return _SetupDeviceLabel ?? (_SetupDeviceLabel = new DicomTableItem( 805962168, @"Setup Device Label", @"SetupDeviceLabel", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962170 is 0x300A01BA, ST.
            /// </summary>
            public static DicomTableItem SetupDeviceDescription
            {
                get
                {
                    return _SetupDeviceDescription ?? (_SetupDeviceDescription = new DicomTableItem( 805962170, @"Setup Device Description", @"SetupDeviceDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962172 is 0x300A01BC. DS is a decimal string, so the number is held as text
            /// and has to be parsed by whoever reads the value.
            /// </summary>
            public static DicomTableItem SetupDeviceParameter
            {
                get
                {
                    return _SetupDeviceParameter ?? (_SetupDeviceParameter = new DicomTableItem( 805962172, @"Setup Device Parameter", @"SetupDeviceParameter", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962192 is 0x300A01D0. It leaves a gap after 0x01BC in which no item is
            /// declared here, and its VR is ST.
            /// </summary>
            public static DicomTableItem SetupReferenceDescription
            {
                get
                {
                    return _SetupReferenceDescription ?? (_SetupReferenceDescription = new DicomTableItem( 805962192, @"Setup Reference Description", @"SetupReferenceDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962194 is 0x300A01D2, DS like the two displacement entries after it.
            /// </summary>
            public static DicomTableItem TableTopVerticalSetupDisplacement
            {
                get
                {
                    return _TableTopVerticalSetupDisplacement ?? (_TableTopVerticalSetupDisplacement = new DicomTableItem( 805962194, @"Table Top Vertical Setup Displacement", @"TableTopVerticalSetupDisplacement", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962196 is 0x300A01D4, DS.
            /// </summary>
            public static DicomTableItem TableTopLongitudinalSetupDisplacement
            {
                get
                {
                    return _TableTopLongitudinalSetupDisplacement ?? (_TableTopLongitudinalSetupDisplacement = new DicomTableItem( 805962196, @"Table Top Longitudinal Setup Displacement", @"TableTopLongitudinalSetupDisplacement", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962198 is 0x300A01D6, DS. The three displacement tags sit at the consecutive
            /// even elements 0x01D2, 0x01D4 and 0x01D6.
            /// </summary>
            public static DicomTableItem TableTopLateralSetupDisplacement
            {
                get
                {
                    return _TableTopLateralSetupDisplacement ?? (_TableTopLateralSetupDisplacement = new DicomTableItem( 805962198, @"Table Top Lateral Setup Displacement", @"TableTopLateralSetupDisplacement", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962240 is 0x300A0200, the first element in the 0x02xx block, with VR CS.
            /// </summary>
            public static DicomTableItem BrachyTreatmentTechnique
            {
                get
                {
                    return _BrachyTreatmentTechnique ?? (_BrachyTreatmentTechnique = new DicomTableItem( 805962240, @"Brachy Treatment Technique", @"BrachyTreatmentTechnique", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962242 is 0x300A0202, CS.
            /// </summary>
            public static DicomTableItem BrachyTreatmentType
            {
                get
                {
                    return _BrachyTreatmentType ?? (_BrachyTreatmentType = new DicomTableItem( 805962242, @"Brachy Treatment Type", @"BrachyTreatmentType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962246 is 0x300A0206, SQ. Element 0x0204 is not declared between this and the
            /// entry above.
            /// </summary>
            public static DicomTableItem TreatmentMachineSequence
            {
                get
                {
                    return _TreatmentMachineSequence ?? (_TreatmentMachineSequence = new DicomTableItem( 805962246, @"Treatment Machine Sequence", @"TreatmentMachineSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962256 is 0x300A0210, SQ. The entries from here up to 0x022E carry the
            /// per-source values.
            /// </summary>
            public static DicomTableItem SourceSequence
            {
                get
                {
                    return _SourceSequence ?? (_SourceSequence = new DicomTableItem( 805962256, @"Source Sequence", @"SourceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962258 is 0x300A0212. IS is an integer string: numeric text limited to whole
            /// numbers.
            /// </summary>
            public static DicomTableItem SourceNumber
            {
                get
                {
                    return _SourceNumber ?? (_SourceNumber = new DicomTableItem( 805962258, @"Source Number", @"SourceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962260 is 0x300A0214, CS.
            /// </summary>
            public static DicomTableItem SourceType
            {
                get
                {
                    return _SourceType ?? (_SourceType = new DicomTableItem( 805962260, @"Source Type", @"SourceType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962262 is 0x300A0216. LO is a long string and allows more characters than SH.
            /// </summary>
            public static DicomTableItem SourceManufacturer
            {
                get
                {
                    return _SourceManufacturer ?? (_SourceManufacturer = new DicomTableItem( 805962262, @"Source Manufacturer", @"SourceManufacturer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962264 is 0x300A0218, DS.
            /// </summary>
            public static DicomTableItem ActiveSourceDiameter
            {
                get
                {
                    return _ActiveSourceDiameter ?? (_ActiveSourceDiameter = new DicomTableItem( 805962264, @"Active Source Diameter", @"ActiveSourceDiameter", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962266 is 0x300A021A, DS, paired with the diameter entry above.
            /// </summary>
            public static DicomTableItem ActiveSourceLength
            {
                get
                {
                    return _ActiveSourceLength ?? (_ActiveSourceLength = new DicomTableItem( 805962266, @"Active Source Length", @"ActiveSourceLength", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962267 is 0x300A021B, an odd element wedged between the even ones around it,
            /// with VR SH.
            /// </summary>
            public static DicomTableItem SourceModelID
            {
                get
                {
                    return _SourceModelID ?? (_SourceModelID = new DicomTableItem( 805962267, @"Source Model ID", @"SourceModelID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962268 is 0x300A021C, LO.
            /// </summary>
            public static DicomTableItem SourceDescription
            {
                get
                {
                    return _SourceDescription ?? (_SourceDescription = new DicomTableItem( 805962268, @"Source Description", @"SourceDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962274 is 0x300A0222, DS. The elements 0x021D to 0x0221 are skipped.
            /// </summary>
            public static DicomTableItem SourceEncapsulationNominalThickness
            {
                get
                {
                    return _SourceEncapsulationNominalThickness ?? (_SourceEncapsulationNominalThickness = new DicomTableItem( 805962274, @"Source Encapsulation Nominal Thickness", @"SourceEncapsulationNominalThickness", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962276 is 0x300A0224, DS.
            /// </summary>
            public static DicomTableItem SourceEncapsulationNominalTransmission
            {
                get
                {
                    return _SourceEncapsulationNominalTransmission ?? (_SourceEncapsulationNominalTransmission = new DicomTableItem( 805962276, @"Source Encapsulation Nominal Transmission", @"SourceEncapsulationNominalTransmission", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962278 is 0x300A0226, LO.
            /// </summary>
            public static DicomTableItem SourceIsotopeName
            {
                get
                {
                    return _SourceIsotopeName ?? (_SourceIsotopeName = new DicomTableItem( 805962278, @"Source Isotope Name", @"SourceIsotopeName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962280 is 0x300A0228, DS.
            /// </summary>
            public static DicomTableItem SourceIsotopeHalfLife
            {
                get
                {
                    return _SourceIsotopeHalfLife ?? (_SourceIsotopeHalfLife = new DicomTableItem( 805962280, @"Source Isotope Half Life", @"SourceIsotopeHalfLife", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962281 is 0x300A0229, another odd element, with VR CS.
            /// </summary>
            public static DicomTableItem SourceStrengthUnits
            {
                get
                {
                    return _SourceStrengthUnits ?? (_SourceStrengthUnits = new DicomTableItem( 805962281, @"Source Strength Units", @"SourceStrengthUnits", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962282 is 0x300A022A, DS.
            /// </summary>
            public static DicomTableItem ReferenceAirKermaRate
            {
                get
                {
                    return _ReferenceAirKermaRate ?? (_ReferenceAirKermaRate = new DicomTableItem( 805962282, @"Reference Air Kerma Rate", @"ReferenceAirKermaRate", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962283 is 0x300A022B, DS. With 0x0229 and 0x022A it forms a run of three
            /// consecutive elements.
            /// </summary>
            public static DicomTableItem SourceStrength
            {
                get
                {
                    return _SourceStrength ?? (_SourceStrength = new DicomTableItem( 805962283, @"Source Strength", @"SourceStrength", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962284 is 0x300A022C. DA holds a calendar date.
            /// </summary>
            public static DicomTableItem SourceStrengthReferenceDate
            {
                get
                {
                    return _SourceStrengthReferenceDate ?? (_SourceStrengthReferenceDate = new DicomTableItem( 805962284, @"Source Strength Reference Date", @"SourceStrengthReferenceDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962286 is 0x300A022E. TM holds a time of day and pairs with the date entry
            /// just above.
            /// </summary>
            public static DicomTableItem SourceStrengthReferenceTime
            {
                get
                {
                    return _SourceStrengthReferenceTime ?? (_SourceStrengthReferenceTime = new DicomTableItem( 805962286, @"Source Strength Reference Time", @"SourceStrengthReferenceTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962288 is 0x300A0230, SQ, followed by the application setup values at 0x0232
            /// to 0x0238.
            /// </summary>
            public static DicomTableItem ApplicationSetupSequence
            {
                get
                {
                    return _ApplicationSetupSequence ?? (_ApplicationSetupSequence = new DicomTableItem( 805962288, @"Application Setup Sequence", @"ApplicationSetupSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962290 is 0x300A0232, CS.
            /// </summary>
            public static DicomTableItem ApplicationSetupType
            {
                get
                {
                    return _ApplicationSetupType ?? (_ApplicationSetupType = new DicomTableItem( 805962290, @"Application Setup Type", @"ApplicationSetupType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962292 is 0x300A0234, IS, whole numbers only.
            /// </summary>
            public static DicomTableItem ApplicationSetupNumber
            {
                get
                {
                    return _ApplicationSetupNumber ?? (_ApplicationSetupNumber = new DicomTableItem( 805962292, @"Application Setup Number", @"ApplicationSetupNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962294 is 0x300A0236, LO.
            /// </summary>
            public static DicomTableItem ApplicationSetupName
            {
                get
                {
                    return _ApplicationSetupName ?? (_ApplicationSetupName = new DicomTableItem( 805962294, @"Application Setup Name", @"ApplicationSetupName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962296 is 0x300A0238, LO like the name entry above.
            /// </summary>
            public static DicomTableItem ApplicationSetupManufacturer
            {
                get
                {
                    return _ApplicationSetupManufacturer ?? (_ApplicationSetupManufacturer = new DicomTableItem( 805962296, @"Application Setup Manufacturer", @"ApplicationSetupManufacturer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962304 is 0x300A0240, IS.
            /// </summary>
            public static DicomTableItem TemplateNumber
            {
                get
                {
                    return _TemplateNumber ?? (_TemplateNumber = new DicomTableItem( 805962304, @"Template Number", @"TemplateNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962306 is 0x300A0242. This type entry uses SH, while most other Type entries
            /// here use CS.
            /// </summary>
            public static DicomTableItem TemplateType
            {
                get
                {
                    return _TemplateType ?? (_TemplateType = new DicomTableItem( 805962306, @"Template Type", @"TemplateType", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962308 is 0x300A0244, LO.
            /// </summary>
            public static DicomTableItem TemplateName
            {
                get
                {
                    return _TemplateName ?? (_TemplateName = new DicomTableItem( 805962308, @"Template Name", @"TemplateName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962320 is 0x300A0250, a single DS value.
            /// </summary>
            public static DicomTableItem TotalReferenceAirKerma
            {
                get
                {
                    return _TotalReferenceAirKerma ?? (_TotalReferenceAirKerma = new DicomTableItem( 805962320, @"Total Reference Air Kerma", @"TotalReferenceAirKerma", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962336 is 0x300A0260, SQ, opening the accessory-device entries at 0x0262 to
            /// 0x026C.
            /// </summary>
            public static DicomTableItem BrachyAccessoryDeviceSequence
            {
                get
                {
                    return _BrachyAccessoryDeviceSequence ?? (_BrachyAccessoryDeviceSequence = new DicomTableItem( 805962336, @"Brachy Accessory Device Sequence", @"BrachyAccessoryDeviceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962338 is 0x300A0262, IS.
            /// </summary>
            public static DicomTableItem BrachyAccessoryDeviceNumber
            {
                get
                {
                    return _BrachyAccessoryDeviceNumber ?? (_BrachyAccessoryDeviceNumber = new DicomTableItem( 805962338, @"Brachy Accessory Device Number", @"BrachyAccessoryDeviceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962339 is 0x300A0263, an odd element holding an SH identifier.
            /// </summary>
            public static DicomTableItem BrachyAccessoryDeviceID
            {
                get
                {
                    return _BrachyAccessoryDeviceID ?? (_BrachyAccessoryDeviceID = new DicomTableItem( 805962339, @"Brachy Accessory Device ID", @"BrachyAccessoryDeviceID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962340 is 0x300A0264, CS.
            /// </summary>
            public static DicomTableItem BrachyAccessoryDeviceType
            {
                get
                {
                    return _BrachyAccessoryDeviceType ?? (_BrachyAccessoryDeviceType = new DicomTableItem( 805962340, @"Brachy Accessory Device Type", @"BrachyAccessoryDeviceType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962342 is 0x300A0266, LO.
            /// </summary>
            public static DicomTableItem BrachyAccessoryDeviceName
            {
                get
                {
                    return _BrachyAccessoryDeviceName ?? (_BrachyAccessoryDeviceName = new DicomTableItem( 805962342, @"Brachy Accessory Device Name", @"BrachyAccessoryDeviceName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962346 is 0x300A026A, DS. Element 0x0268 is skipped.
            /// </summary>
            public static DicomTableItem BrachyAccessoryDeviceNominalThickness
            {
                get
                {
                    return _BrachyAccessoryDeviceNominalThickness ?? (_BrachyAccessoryDeviceNominalThickness = new DicomTableItem( 805962346, @"Brachy Accessory Device Nominal Thickness", @"BrachyAccessoryDeviceNominalThickness", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962348 is 0x300A026C, DS. It uses the same thickness-then-transmission order
            /// as the source encapsulation pair at 0x0222 and 0x0224.
            /// </summary>
            public static DicomTableItem BrachyAccessoryDeviceNominalTransmission
            {
                get
                {
                    return _BrachyAccessoryDeviceNominalTransmission ?? (_BrachyAccessoryDeviceNominalTransmission = new DicomTableItem( 805962348, @"Brachy Accessory Device Nominal Transmission", @"BrachyAccessoryDeviceNominalTransmission", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962368 is 0x300A0280, SQ, opening the channel entries.
            /// </summary>
            public static DicomTableItem ChannelSequence
            {
                get
                {
                    return _ChannelSequence ?? (_ChannelSequence = new DicomTableItem( 805962368, @"Channel Sequence", @"ChannelSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962370 is 0x300A0282, IS.
            /// </summary>
            public static DicomTableItem ChannelNumber
            {
                get
                {
                    return _ChannelNumber ?? (_ChannelNumber = new DicomTableItem( 805962370, @"Channel Number", @"ChannelNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962372 is 0x300A0284, DS.
            /// </summary>
            public static DicomTableItem ChannelLength
            {
                get
                {
                    return _ChannelLength ?? (_ChannelLength = new DicomTableItem( 805962372, @"Channel Length", @"ChannelLength", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962374 is 0x300A0286, DS.
            /// </summary>
            public static DicomTableItem ChannelTotalTime
            {
                get
                {
                    return _ChannelTotalTime ?? (_ChannelTotalTime = new DicomTableItem( 805962374, @"Channel Total Time", @"ChannelTotalTime", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962376 is 0x300A0288, CS.
            /// </summary>
            public static DicomTableItem SourceMovementType
            {
                get
                {
                    return _SourceMovementType ?? (_SourceMovementType = new DicomTableItem( 805962376, @"Source Movement Type", @"SourceMovementType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962378 is 0x300A028A, IS. The display name keeps a lowercase "of", while the
            /// keyword capitalises it, so the two strings differ by more than spacing.
            /// </summary>
            public static DicomTableItem NumberOfPulses
            {
                get
                {
                    return _NumberOfPulses ?? (_NumberOfPulses = new DicomTableItem( 805962378, @"Number of Pulses", @"NumberOfPulses", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962380 is 0x300A028C, DS.
            /// </summary>
            public static DicomTableItem PulseRepetitionInterval
            {
                get
                {
                    return _PulseRepetitionInterval ?? (_PulseRepetitionInterval = new DicomTableItem( 805962380, @"Pulse Repetition Interval", @"PulseRepetitionInterval", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962384 is 0x300A0290, IS, the first of the applicator entries that run to
            /// 0x02A0.
            /// </summary>
            public static DicomTableItem SourceApplicatorNumber
            {
                get
                {
                    return _SourceApplicatorNumber ?? (_SourceApplicatorNumber = new DicomTableItem( 805962384, @"Source Applicator Number", @"SourceApplicatorNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962385 is 0x300A0291, an odd element with VR SH.
            /// </summary>
            public static DicomTableItem SourceApplicatorID
            {
                get
                {
                    return _SourceApplicatorID ?? (_SourceApplicatorID = new DicomTableItem( 805962385, @"Source Applicator ID", @"SourceApplicatorID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962386 is 0x300A0292, CS.
            /// </summary>
            public static DicomTableItem SourceApplicatorType
            {
                get
                {
                    return _SourceApplicatorType ?? (_SourceApplicatorType = new DicomTableItem( 805962386, @"Source Applicator Type", @"SourceApplicatorType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962388 is 0x300A0294, LO.
            /// </summary>
            public static DicomTableItem SourceApplicatorName
            {
                get
                {
                    return _SourceApplicatorName ?? (_SourceApplicatorName = new DicomTableItem( 805962388, @"Source Applicator Name", @"SourceApplicatorName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962390 is 0x300A0296, DS.
            /// </summary>
            public static DicomTableItem SourceApplicatorLength
            {
                get
                {
                    return _SourceApplicatorLength ?? (_SourceApplicatorLength = new DicomTableItem( 805962390, @"Source Applicator Length", @"SourceApplicatorLength", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962392 is 0x300A0298, LO.
            /// </summary>
            public static DicomTableItem SourceApplicatorManufacturer
            {
                get
                {
                    return _SourceApplicatorManufacturer ?? (_SourceApplicatorManufacturer = new DicomTableItem( 805962392, @"Source Applicator Manufacturer", @"SourceApplicatorManufacturer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962396 is 0x300A029C, DS. Element 0x029A is skipped.
            /// </summary>
            public static DicomTableItem SourceApplicatorWallNominalThickness
            {
                get
                {
                    return _SourceApplicatorWallNominalThickness ?? (_SourceApplicatorWallNominalThickness = new DicomTableItem( 805962396, @"Source Applicator Wall Nominal Thickness", @"SourceApplicatorWallNominalThickness", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962398 is 0x300A029E, DS.
            /// </summary>
            public static DicomTableItem SourceApplicatorWallNominalTransmission
            {
                get
                {
                    return _SourceApplicatorWallNominalTransmission ?? (_SourceApplicatorWallNominalTransmission = new DicomTableItem( 805962398, @"Source Applicator Wall Nominal Transmission", @"SourceApplicatorWallNominalTransmission", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962400 is 0x300A02A0, DS.
            /// </summary>
            public static DicomTableItem SourceApplicatorStepSize
            {
                get
                {
                    return _SourceApplicatorStepSize ?? (_SourceApplicatorStepSize = new DicomTableItem( 805962400, @"Source Applicator Step Size", @"SourceApplicatorStepSize", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962402 is 0x300A02A2, IS.
            /// </summary>
            public static DicomTableItem TransferTubeNumber
            {
                get
                {
                    return _TransferTubeNumber ?? (_TransferTubeNumber = new DicomTableItem( 805962402, @"Transfer Tube Number", @"TransferTubeNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962404 is 0x300A02A4, DS.
            /// </summary>
            public static DicomTableItem TransferTubeLength
            {
                get
                {
                    return _TransferTubeLength ?? (_TransferTubeLength = new DicomTableItem( 805962404, @"Transfer Tube Length", @"TransferTubeLength", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962416 is 0x300A02B0, SQ, opening the channel-shield entries.
            /// </summary>
            public static DicomTableItem ChannelShieldSequence
            {
                get
                {
                    return _ChannelShieldSequence ?? (_ChannelShieldSequence = new DicomTableItem( 805962416, @"Channel Shield Sequence", @"ChannelShieldSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962418 is 0x300A02B2, IS.
            /// </summary>
            public static DicomTableItem ChannelShieldNumber
            {
                get
                {
                    return _ChannelShieldNumber ?? (_ChannelShieldNumber = new DicomTableItem( 805962418, @"Channel Shield Number", @"ChannelShieldNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962419 is 0x300A02B3, an odd element with VR SH, matching the number-then-ID
            /// layout at 0x0262/0x0263 and 0x0290/0x0291.
            /// </summary>
            public static DicomTableItem ChannelShieldID
            {
                get
                {
                    return _ChannelShieldID ?? (_ChannelShieldID = new DicomTableItem( 805962419, @"Channel Shield ID", @"ChannelShieldID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962420 is 0x300A02B4, LO.
            /// </summary>
            public static DicomTableItem ChannelShieldName
            {
                get
                {
                    return _ChannelShieldName ?? (_ChannelShieldName = new DicomTableItem( 805962420, @"Channel Shield Name", @"ChannelShieldName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962424 is 0x300A02B8, DS. Elements 0x02B5 to 0x02B7 are skipped.
            /// </summary>
            public static DicomTableItem ChannelShieldNominalThickness
            {
                get
                {
                    return _ChannelShieldNominalThickness ?? (_ChannelShieldNominalThickness = new DicomTableItem( 805962424, @"Channel Shield Nominal Thickness", @"ChannelShieldNominalThickness", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962426 is 0x300A02BA, DS.
            /// </summary>
            public static DicomTableItem ChannelShieldNominalTransmission
            {
                get
                {
                    return _ChannelShieldNominalTransmission ?? (_ChannelShieldNominalTransmission = new DicomTableItem( 805962426, @"Channel Shield Nominal Transmission", @"ChannelShieldNominalTransmission", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962440 is 0x300A02C8, a single DS value.
            /// </summary>
            public static DicomTableItem FinalCumulativeTimeWeight
            {
                get
                {
                    return _FinalCumulativeTimeWeight ?? (_FinalCumulativeTimeWeight = new DicomTableItem( 805962440, @"Final Cumulative Time Weight", @"FinalCumulativeTimeWeight", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962448 is 0x300A02D0, SQ, opening the control-point entries at 0x02D2 to
            /// 0x02D6.
            /// </summary>
            public static DicomTableItem BrachyControlPointSequence
            {
                get
                {
                    return _BrachyControlPointSequence ?? (_BrachyControlPointSequence = new DicomTableItem( 805962448, @"Brachy Control Point Sequence", @"BrachyControlPointSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962450 is 0x300A02D2, DS.
            /// </summary>
            public static DicomTableItem ControlPointRelativePosition
            {
                get
                {
                    return _ControlPointRelativePosition ?? (_ControlPointRelativePosition = new DicomTableItem( 805962450, @"Control Point Relative Position", @"ControlPointRelativePosition", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962452 is 0x300A02D4, DS. It is the only entry here whose counts are 3, 3,
            /// matching three coordinates per value.
            /// </summary>
            public static DicomTableItem ControlPoint3DPosition
            {
                get
                {
                    // Both counts are 3 rather than the 1, 1 used by every other entry with a
                    // fixed count. Copying a neighbouring line without changing them would
                    // describe a single-valued position.
                    return _ControlPoint3DPosition ?? (_ControlPoint3DPosition = new DicomTableItem( 805962452, @"Control Point 3D Position", @"ControlPoint3DPosition", DicomLib.VR.DS, 3, 3, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962454 is 0x300A02D6, DS.
            /// </summary>
            public static DicomTableItem CumulativeTimeWeight
            {
                get
                {
                    return _CumulativeTimeWeight ?? (_CumulativeTimeWeight = new DicomTableItem( 805962454, @"Cumulative Time Weight", @"CumulativeTimeWeight", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962464 is 0x300A02E0, CS.
            /// </summary>
            public static DicomTableItem CompensatorDivergence
            {
                get
                {
                    return _CompensatorDivergence ?? (_CompensatorDivergence = new DicomTableItem( 805962464, @"Compensator Divergence", @"CompensatorDivergence", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962465 is 0x300A02E1, CS. From here to the end, the elements run
            /// consecutively without gaps.
            /// </summary>
            public static DicomTableItem CompensatorMountingPosition
            {
                get
                {
                    return _CompensatorMountingPosition ?? (_CompensatorMountingPosition = new DicomTableItem( 805962465, @"Compensator Mounting Position", @"CompensatorMountingPosition", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962466 is 0x300A02E2, DS. It is the only entry in this range whose second
            /// count is -1.
            /// </summary>
            public static DicomTableItem SourceToCompensatorDistance
            {
                get
                {
                    // The counts are 1, -1. Code that reads the second count as an upper bound
                    // will find this negative value in this entry and no other here.
                    return _SourceToCompensatorDistance ?? (_SourceToCompensatorDistance = new DicomTableItem( 805962466, @"Source to Compensator Distance", @"SourceToCompensatorDistance", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962467 is 0x300A02E3, FL, a single binary float.
            /// </summary>
            public static DicomTableItem TotalCompensatorTrayWaterEquivalentThickness
            {
                get
                {
                    // The display name keeps the hyphen in "Water-Equivalent", but the keyword
                    // drops it, because a hyphen cannot appear in the property identifier.
                    return _TotalCompensatorTrayWaterEquivalentThickness ?? (_TotalCompensatorTrayWaterEquivalentThickness = new DicomTableItem( 805962467, @"Total Compensator Tray Water-Equivalent Thickness", @"TotalCompensatorTrayWaterEquivalentThickness", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962468 is 0x300A02E4, FL.
            /// </summary>
            public static DicomTableItem IsocenterToCompensatorTrayDistance
            {
                get
                {
                    return _IsocenterToCompensatorTrayDistance ?? (_IsocenterToCompensatorTrayDistance = new DicomTableItem( 805962468, @"Isocenter to Compensator Tray Distance", @"IsocenterToCompensatorTrayDistance", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


            /// <summary>
            /// Tag 805962469 is 0x300A02E5, the highest element declared here. It is FL like the
            /// two entries before it.
            /// </summary>
            public static DicomTableItem CompensatorColumnOffset
            {
                get
                {
                    return _CompensatorColumnOffset ?? (_CompensatorColumnOffset = new DicomTableItem( 805962469, @"Compensator Column Offset", @"CompensatorColumnOffset", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.NoMask));
                }
            }


        }
    }
}
