/*
 * Builds one DicomTableItem per DICOM tag from 0x00189058 through 0x00189226, each exposed as a
 * static property of the nested ItemByKeyword class inside the partial DicomLibGenerated class.
 * Every getter follows the same pattern. It returns its underscore-prefixed backing field when
 * that field is non-null. Otherwise it builds a DicomTableItem from the tag number, display name,
 * keyword, a VR member, two integers and TagMaskEnum.Masked, stores it in the field and returns
 * it. The first read of a property creates its item, and later reads return the stored instance
 * while the field stays non-null; each getter touches only its own field, so the properties share
 * no state and need no call order.
 */
namespace Welsario.Dicom.Lib.Utils
{
    using static Welsario.Dicom.Lib.DicomLib;

    using System;
    using System.Text;
    using System.Threading.Tasks;


    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
                /// <summary>
                /// 00189058|MR Acquisition Frequency Encoding Steps
                /// </summary>
                public static DicomTableItem MRAcquisitionFrequencyEncodingSteps
                {
                    // The ?? yields the backing field when it is non-null. Otherwise the
                    // parenthesised assignment stores a new DicomTableItem, and because a C#
                    // assignment expression evaluates to the assigned value, that same instance is
                    // what this first call returns. The literal 0x00189058u carries group 0x0018
                    // in its high 16 bits and element 0x9058 in its low 16 bits: 0x00189058 >> 16
                    // = 0x0018 and 0x00189058 & 0xFFFF = 0x9058. Its eight digits repeat the
                    // number in the summary above, so a change to one must be made to the other as
                    // well.
                    get { return _MRAcquisitionFrequencyEncodingSteps ?? (_MRAcquisitionFrequencyEncodingSteps=new DicomTableItem(0x00189058u, "MR Acquisition Frequency Encoding Steps", "MRAcquisitionFrequencyEncodingSteps", VR.US, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189059|De-coupling
                /// </summary>
                public static DicomTableItem Decoupling
                {
                    // The display name "De-coupling" becomes the keyword "Decoupling": the hyphen
                    // is dropped and the letter after it stays lowercase. The third argument
                    // spells exactly the property name here, as in every entry in this file, but
                    // it is a plain string, so renaming the property leaves it unchanged and the
                    // two must be edited together.
                    get { return _Decoupling ?? (_Decoupling=new DicomTableItem(0x00189059u, "De-coupling", "Decoupling", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189060|De-coupled Nucleus
                /// </summary>
                public static DicomTableItem DecoupledNucleus
                {
                    // Element digits are hexadecimal, so 0x9060 is not the successor of 0x9059:
                    // 0x9060 - 0x9059 = 7, with 0x905A to 0x905F lying between them. This entry
                    // passes 1 and 2 as its two integers, where the two entries before it pass 1
                    // and 1. Seven entries in this file use the 1, 2 pair.
                    get { return _DecoupledNucleus ?? (_DecoupledNucleus=new DicomTableItem(0x00189060u, "De-coupled Nucleus", "DecoupledNucleus", VR.CS, 1, 2, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189061|De-coupling Frequency
                /// </summary>
                public static DicomTableItem DecouplingFrequency
                {
                    // This entry uses the same 1, 2 integer pair as DecoupledNucleus but VR.DS
                    // instead of VR.CS, so entries whose names share the "De-coupling" prefix do
                    // not share a VR member.
                    get { return _DecouplingFrequency ?? (_DecouplingFrequency=new DicomTableItem(0x00189061u, "De-coupling Frequency", "DecouplingFrequency", VR.DS, 1, 2, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189062|De-coupling Method
                /// </summary>
                public static DicomTableItem DecouplingMethod
                {
                    // This entry returns to the 1, 1 pair used by most entries. Dropping the
                    // hyphen and the space from "De-coupling Method" gives the keyword
                    // "DecouplingMethod".
                    get { return _DecouplingMethod ?? (_DecouplingMethod=new DicomTableItem(0x00189062u, "De-coupling Method", "DecouplingMethod", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189063|De-coupling Chemical Shift Reference
                /// </summary>
                public static DicomTableItem DecouplingChemicalShiftReference
                {
                    // Like DecouplingFrequency, this entry pairs VR.DS with 1, 2. Among the five
                    // "De-coupling" names, the ones passing VR.DS all use the 1, 2 pair.
                    get { return _DecouplingChemicalShiftReference ?? (_DecouplingChemicalShiftReference=new DicomTableItem(0x00189063u, "De-coupling Chemical Shift Reference", "DecouplingChemicalShiftReference", VR.DS, 1, 2, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189064|k-space Filtering
                /// </summary>
                public static DicomTableItem KSpaceFiltering
                {
                    // The name begins with a lowercase "k-space", but the keyword capitalises both
                    // parts, giving "KSpaceFiltering". The keyword therefore cannot be obtained
                    // from the name just by deleting spaces and hyphens.
                    get { return _KSpaceFiltering ?? (_KSpaceFiltering=new DicomTableItem(0x00189064u, "k-space Filtering", "KSpaceFiltering", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189065|Time Domain Filtering
                /// </summary>
                public static DicomTableItem TimeDomainFiltering
                {
                    // TimeDomainFiltering and KSpaceFiltering both pass VR.CS but differ in their
                    // integer pair: 1, 2 here against 1, 1 there.
                    get { return _TimeDomainFiltering ?? (_TimeDomainFiltering=new DicomTableItem(0x00189065u, "Time Domain Filtering", "TimeDomainFiltering", VR.CS, 1, 2, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189066|Number of Zero Fills
                /// </summary>
                public static DicomTableItem NumberOfZeroFills
                {
                    // This is one of three VR.US entries in this file, with
                    // MRAcquisitionFrequencyEncodingSteps and NumberOfKSpaceTrajectories. The
                    // lowercase "of" in the name becomes "Of" in the keyword, and this is the only
                    // VR.US entry that passes the 1, 2 pair.
                    get { return _NumberOfZeroFills ?? (_NumberOfZeroFills=new DicomTableItem(0x00189066u, "Number of Zero Fills", "NumberOfZeroFills", VR.US, 1, 2, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189067|Baseline Correction
                /// </summary>
                public static DicomTableItem BaselineCorrection
                {
                    // The name is plain, so the keyword is just "Baseline Correction" without its
                    // space, and the arguments are the common VR.CS, 1, 1.
                    get { return _BaselineCorrection ?? (_BaselineCorrection=new DicomTableItem(0x00189067u, "Baseline Correction", "BaselineCorrection", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189069|Parallel Reduction Factor In-plane
                /// </summary>
                public static DicomTableItem ParallelReductionFactorInPlane
                {
                    // This entry and ParallelReductionFactorInPlaneRetired at 0x00189096 share
                    // their display text up to "(Retired)" and pass identical VR.DS, 1, 1 and
                    // Masked arguments. Only the tag, the name suffix and the keyword suffix tell
                    // the two apart.
                    get { return _ParallelReductionFactorInPlane ?? (_ParallelReductionFactorInPlane=new DicomTableItem(0x00189069u, "Parallel Reduction Factor In-plane", "ParallelReductionFactorInPlane", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189070|Cardiac R-R Interval Specified
                /// </summary>
                public static DicomTableItem CardiacRRIntervalSpecified
                {
                    // In "Cardiac R-R Interval Specified", the hyphen between the two capitals is
                    // dropped, giving "CardiacRRIntervalSpecified".
                    get { return _CardiacRRIntervalSpecified ?? (_CardiacRRIntervalSpecified=new DicomTableItem(0x00189070u, "Cardiac R-R Interval Specified", "CardiacRRIntervalSpecified", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189073|Acquisition Duration
                /// </summary>
                public static DicomTableItem AcquisitionDuration
                {
                    // The entries keep ascending order by tag value. Here 0x9073 sits 3 above the
                    // previous tag, 0x9070.
                    get { return _AcquisitionDuration ?? (_AcquisitionDuration=new DicomTableItem(0x00189073u, "Acquisition Duration", "AcquisitionDuration", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189074|Frame Acquisition DateTime
                /// </summary>
                public static DicomTableItem FrameAcquisitionDateTime
                {
                    // This is one of two VR.DT entries here; the other is FrameReferenceDateTime
                    // at 0x00189151. "DateTime" already has no space in the name, so it passes
                    // into the keyword unchanged.
                    get { return _FrameAcquisitionDateTime ?? (_FrameAcquisitionDateTime=new DicomTableItem(0x00189074u, "Frame Acquisition DateTime", "FrameAcquisitionDateTime", VR.DT, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189075|Diffusion Directionality
                /// </summary>
                public static DicomTableItem DiffusionDirectionality
                {
                    // This entry passes the same VR.CS, 1, 1 arguments as most coded entries. Only
                    // its tag and its two strings distinguish the item it creates.
                    get { return _DiffusionDirectionality ?? (_DiffusionDirectionality=new DicomTableItem(0x00189075u, "Diffusion Directionality", "DiffusionDirectionality", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189076|Diffusion Gradient Direction Sequence
                /// </summary>
                public static DicomTableItem DiffusionGradientDirectionSequence
                {
                    // This is the first VR.SQ entry in ascending tag order. Every entry whose
                    // keyword ends in "Sequence" passes VR.SQ, and no other entry does, so a new
                    // Sequence entry with another VR member would break that pattern.
                    get { return _DiffusionGradientDirectionSequence ?? (_DiffusionGradientDirectionSequence=new DicomTableItem(0x00189076u, "Diffusion Gradient Direction Sequence", "DiffusionGradientDirectionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189077|Parallel Acquisition
                /// </summary>
                public static DicomTableItem ParallelAcquisition
                {
                    // ParallelAcquisition and the next entry, ParallelAcquisitionTechnique, have
                    // adjacent tags 0x9077 and 0x9078 and identical VR.CS, 1, 1 arguments.
                    get { return _ParallelAcquisition ?? (_ParallelAcquisition=new DicomTableItem(0x00189077u, "Parallel Acquisition", "ParallelAcquisition", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189078|Parallel Acquisition Technique
                /// </summary>
                public static DicomTableItem ParallelAcquisitionTechnique
                {
                    // Apart from the tag and the strings, this entry matches ParallelAcquisition.
                    // Copying one entry to make another therefore means updating the tag, both
                    // strings, the property name and the backing field together. If the field is
                    // shared, whichever getter runs first decides the item both properties return.
                    get { return _ParallelAcquisitionTechnique ?? (_ParallelAcquisitionTechnique=new DicomTableItem(0x00189078u, "Parallel Acquisition Technique", "ParallelAcquisitionTechnique", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189079|Inversion Times
                /// </summary>
                public static DicomTableItem InversionTimes
                {
                    // This is the only entry whose sixth argument is negative. It passes 1 and -1,
                    // where every other entry in this file passes a positive integer, either 1, 2
                    // or 3.
                    get { return _InversionTimes ?? (_InversionTimes=new DicomTableItem(0x00189079u, "Inversion Times", "InversionTimes", VR.DS, 1, -1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189080|Metabolite Map Description
                /// </summary>
                public static DicomTableItem MetaboliteMapDescription
                {
                    // VR.ST appears twice here, for this entry and for
                    // RespiratoryMotionCompensationTechniqueDescription.
                    // ApplicableSafetyStandardDescription uses VR.LO instead, so a name ending in
                    // "Description" does not settle the VR member.
                    get { return _MetaboliteMapDescription ?? (_MetaboliteMapDescription=new DicomTableItem(0x00189080u, "Metabolite Map Description", "MetaboliteMapDescription", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189081|Partial Fourier
                /// </summary>
                public static DicomTableItem PartialFourier
                {
                    // The two-word name gives "PartialFourier" with only the space removed. This
                    // keeps the common VR.CS, 1, 1 arguments.
                    get { return _PartialFourier ?? (_PartialFourier=new DicomTableItem(0x00189081u, "Partial Fourier", "PartialFourier", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189082|Effective Echo Time
                /// </summary>
                public static DicomTableItem EffectiveEchoTime
                {
                    // This entry passes VR.DS with the 1, 1 pair, the same arguments as
                    // AcquisitionDuration, TaggingDelay and FrameAcquisitionDuration.
                    get { return _EffectiveEchoTime ?? (_EffectiveEchoTime=new DicomTableItem(0x00189082u, "Effective Echo Time", "EffectiveEchoTime", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189083|Metabolite Map Code Sequence
                /// </summary>
                public static DicomTableItem MetaboliteMapCodeSequence
                {
                    // Its name shares the prefix "Metabolite Map" with MetaboliteMapDescription,
                    // but it ends in "Sequence" and so passes VR.SQ rather than VR.ST.
                    get { return _MetaboliteMapCodeSequence ?? (_MetaboliteMapCodeSequence=new DicomTableItem(0x00189083u, "Metabolite Map Code Sequence", "MetaboliteMapCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189084|Chemical Shift Sequence
                /// </summary>
                public static DicomTableItem ChemicalShiftSequence
                {
                    // This entry passes VR.SQ with 1, 1, the pair that every VR.SQ entry in this
                    // file passes.
                    get { return _ChemicalShiftSequence ?? (_ChemicalShiftSequence=new DicomTableItem(0x00189084u, "Chemical Shift Sequence", "ChemicalShiftSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189085|Cardiac Signal Source
                /// </summary>
                public static DicomTableItem CardiacSignalSource
                {
                    // CardiacSignalSource, RespiratorySignalSource at 0x00189171 and
                    // BulkMotionSignalSource at 0x00189173 all pass VR.CS, 1, 1.
                    get { return _CardiacSignalSource ?? (_CardiacSignalSource=new DicomTableItem(0x00189085u, "Cardiac Signal Source", "CardiacSignalSource", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189087|Diffusion b-value
                /// </summary>
                public static DicomTableItem DiffusionBValue
                {
                    // "Diffusion b-value" becomes "DiffusionBValue": the hyphen is dropped, and
                    // both "b" and "value" are capitalised.
                    get { return _DiffusionBValue ?? (_DiffusionBValue=new DicomTableItem(0x00189087u, "Diffusion b-value", "DiffusionBValue", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189089|Diffusion Gradient Orientation
                /// </summary>
                public static DicomTableItem DiffusionGradientOrientation
                {
                    // This is the first of four entries passing 3 and 3 as the integer pair. All
                    // four use VR.DS: this one, VelocityEncodingDirection, SlabOrientation and
                    // MidSlabPosition.
                    get { return _DiffusionGradientOrientation ?? (_DiffusionGradientOrientation=new DicomTableItem(0x00189089u, "Diffusion Gradient Orientation", "DiffusionGradientOrientation", VR.DS, 3, 3, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189090|Velocity Encoding Direction
                /// </summary>
                public static DicomTableItem VelocityEncodingDirection
                {
                    // This is the second 3, 3 entry. The tags 0x9089 and 0x9090 are neighbours in
                    // this file, yet in hexadecimal 0x9090 - 0x9089 = 7.
                    get { return _VelocityEncodingDirection ?? (_VelocityEncodingDirection=new DicomTableItem(0x00189090u, "Velocity Encoding Direction", "VelocityEncodingDirection", VR.DS, 3, 3, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189091|Velocity Encoding Minimum Value
                /// </summary>
                public static DicomTableItem VelocityEncodingMinimumValue
                {
                    // VelocityEncodingMinimumValue sits at 0x00189091, while
                    // VelocityEncodingMaximumValue sits at 0x00189217. Ascending tag order
                    // therefore places the two far apart in this file, although both pass VR.DS,
                    // 1, 1.
                    get { return _VelocityEncodingMinimumValue ?? (_VelocityEncodingMinimumValue=new DicomTableItem(0x00189091u, "Velocity Encoding Minimum Value", "VelocityEncodingMinimumValue", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189092|Velocity Encoding Acquisition Sequence
                /// </summary>
                public static DicomTableItem VelocityEncodingAcquisitionSequence
                {
                    // This VR.SQ entry immediately follows 0x9091, at 0x9092.
                    get { return _VelocityEncodingAcquisitionSequence ?? (_VelocityEncodingAcquisitionSequence=new DicomTableItem(0x00189092u, "Velocity Encoding Acquisition Sequence", "VelocityEncodingAcquisitionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189093|Number of k-Space Trajectories
                /// </summary>
                public static DicomTableItem NumberOfKSpaceTrajectories
                {
                    // "Number of k-Space Trajectories" gives "NumberOfKSpaceTrajectories",
                    // capitalising both "of" and "k". This is the third VR.US entry.
                    get { return _NumberOfKSpaceTrajectories ?? (_NumberOfKSpaceTrajectories=new DicomTableItem(0x00189093u, "Number of k-Space Trajectories", "NumberOfKSpaceTrajectories", VR.US, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189094|Coverage of k-Space
                /// </summary>
                public static DicomTableItem CoverageOfKSpace
                {
                    // "Coverage of k-Space" follows the same rule and becomes "CoverageOfKSpace".
                    get { return _CoverageOfKSpace ?? (_CoverageOfKSpace=new DicomTableItem(0x00189094u, "Coverage of k-Space", "CoverageOfKSpace", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189095|Spectroscopy Acquisition Phase Rows
                /// </summary>
                public static DicomTableItem SpectroscopyAcquisitionPhaseRows
                {
                    // This is the first of three VR.UL entries, all with "Spectroscopy
                    // Acquisition" names: this one, SpectroscopyAcquisitionDataColumns and
                    // SpectroscopyAcquisitionOutOfPlanePhaseSteps.
                    get { return _SpectroscopyAcquisitionPhaseRows ?? (_SpectroscopyAcquisitionPhaseRows=new DicomTableItem(0x00189095u, "Spectroscopy Acquisition Phase Rows", "SpectroscopyAcquisitionPhaseRows", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189096|Parallel Reduction Factor In-plane (Retired)
                /// </summary>
                public static DicomTableItem ParallelReductionFactorInPlaneRetired
                {
                    // The "(Retired)" marker lives only in the two strings. The keyword drops the
                    // parentheses and the space and ends in "Retired", and no other argument
                    // differs from the 0x00189069 entry.
                    get { return _ParallelReductionFactorInPlaneRetired ?? (_ParallelReductionFactorInPlaneRetired=new DicomTableItem(0x00189096u, "Parallel Reduction Factor In-plane (Retired)", "ParallelReductionFactorInPlaneRetired", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189098|Transmitter Frequency
                /// </summary>
                public static DicomTableItem TransmitterFrequency
                {
                    // TransmitterFrequency joins the VR.DS entries using the 1, 2 pair, alongside
                    // DecouplingFrequency and DecouplingChemicalShiftReference.
                    get { return _TransmitterFrequency ?? (_TransmitterFrequency=new DicomTableItem(0x00189098u, "Transmitter Frequency", "TransmitterFrequency", VR.DS, 1, 2, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189100|Resonant Nucleus
                /// </summary>
                public static DicomTableItem ResonantNucleus
                {
                    // ResonantNucleus mirrors DecoupledNucleus: both pass VR.CS with 1, 2.
                    get { return _ResonantNucleus ?? (_ResonantNucleus=new DicomTableItem(0x00189100u, "Resonant Nucleus", "ResonantNucleus", VR.CS, 1, 2, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189101|Frequency Correction
                /// </summary>
                public static DicomTableItem FrequencyCorrection
                {
                    // This is a plain VR.CS, 1, 1 entry, and its keyword is the name without its
                    // space.
                    get { return _FrequencyCorrection ?? (_FrequencyCorrection=new DicomTableItem(0x00189101u, "Frequency Correction", "FrequencyCorrection", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189103|MR Spectroscopy FOV/Geometry Sequence
                /// </summary>
                public static DicomTableItem MRSpectroscopyFOVGeometrySequence
                {
                    // "FOV/Geometry" loses its slash, giving "MRSpectroscopyFOVGeometrySequence".
                    // The acronyms "MR" and "FOV" stay in capitals.
                    get { return _MRSpectroscopyFOVGeometrySequence ?? (_MRSpectroscopyFOVGeometrySequence=new DicomTableItem(0x00189103u, "MR Spectroscopy FOV/Geometry Sequence", "MRSpectroscopyFOVGeometrySequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189104|Slab Thickness
                /// </summary>
                public static DicomTableItem SlabThickness
                {
                    // This is a single-value VR.DS entry passing 1, 1, unlike the two slab entries
                    // after it, which pass 3, 3.
                    get { return _SlabThickness ?? (_SlabThickness=new DicomTableItem(0x00189104u, "Slab Thickness", "SlabThickness", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189105|Slab Orientation
                /// </summary>
                public static DicomTableItem SlabOrientation
                {
                    // This is the third 3, 3 entry, again with VR.DS.
                    get { return _SlabOrientation ?? (_SlabOrientation=new DicomTableItem(0x00189105u, "Slab Orientation", "SlabOrientation", VR.DS, 3, 3, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189106|Mid Slab Position
                /// </summary>
                public static DicomTableItem MidSlabPosition
                {
                    // This is the fourth and last 3, 3 entry, at 0x00189106.
                    get { return _MidSlabPosition ?? (_MidSlabPosition=new DicomTableItem(0x00189106u, "Mid Slab Position", "MidSlabPosition", VR.DS, 3, 3, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189107|MR Spatial Saturation Sequence
                /// </summary>
                public static DicomTableItem MRSpatialSaturationSequence
                {
                    // "MR Spatial Saturation Sequence" keeps its "MR" prefix in capitals in the
                    // keyword. The next tag in this file, 0x9112, is 0xB above this one.
                    get { return _MRSpatialSaturationSequence ?? (_MRSpatialSaturationSequence=new DicomTableItem(0x00189107u, "MR Spatial Saturation Sequence", "MRSpatialSaturationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189112|MR Timing and Related Parameters Sequence
                /// </summary>
                public static DicomTableItem MRTimingAndRelatedParametersSequence
                {
                    // The lowercase "and" in the name becomes "And" in the keyword
                    // "MRTimingAndRelatedParametersSequence".
                    get { return _MRTimingAndRelatedParametersSequence ?? (_MRTimingAndRelatedParametersSequence=new DicomTableItem(0x00189112u, "MR Timing and Related Parameters Sequence", "MRTimingAndRelatedParametersSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189114|MR Echo Sequence
                /// </summary>
                public static DicomTableItem MREchoSequence
                {
                    // After 0x9112, the next entry in this file is 0x9114, a numeric step of 2.
                    get { return _MREchoSequence ?? (_MREchoSequence=new DicomTableItem(0x00189114u, "MR Echo Sequence", "MREchoSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189115|MR Modifier Sequence
                /// </summary>
                public static DicomTableItem MRModifierSequence
                {
                    // The sequence arguments VR.SQ, 1, 1 are identical to MREchoSequence, so only
                    // the tag and the strings differ.
                    get { return _MRModifierSequence ?? (_MRModifierSequence=new DicomTableItem(0x00189115u, "MR Modifier Sequence", "MRModifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189117|MR Diffusion Sequence
                /// </summary>
                public static DicomTableItem MRDiffusionSequence
                {
                    // The "MR" keyword prefix separates this sequence entry from diffusion entries
                    // such as DiffusionBValue, which pass VR.DS instead.
                    get { return _MRDiffusionSequence ?? (_MRDiffusionSequence=new DicomTableItem(0x00189117u, "MR Diffusion Sequence", "MRDiffusionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189118|Cardiac Synchronization Sequence
                /// </summary>
                public static DicomTableItem CardiacSynchronizationSequence
                {
                    // This entry passes VR.SQ, 1, 1, like the other sequence entries, at tag
                    // 0x00189118.
                    get { return _CardiacSynchronizationSequence ?? (_CardiacSynchronizationSequence=new DicomTableItem(0x00189118u, "Cardiac Synchronization Sequence", "CardiacSynchronizationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189119|MR Averages Sequence
                /// </summary>
                public static DicomTableItem MRAveragesSequence
                {
                    // This entry passes VR.SQ, 1, 1 at 0x00189119. The following entry's tag,
                    // 0x9125, lies 0xC above it.
                    get { return _MRAveragesSequence ?? (_MRAveragesSequence=new DicomTableItem(0x00189119u, "MR Averages Sequence", "MRAveragesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189125|MR FOV/Geometry Sequence
                /// </summary>
                public static DicomTableItem MRFOVGeometrySequence
                {
                    // The keyword drops the slash of "FOV/Geometry", as
                    // MRSpectroscopyFOVGeometrySequence at 0x00189103 does. The two keywords
                    // differ only by "Spectroscopy".
                    get { return _MRFOVGeometrySequence ?? (_MRFOVGeometrySequence=new DicomTableItem(0x00189125u, "MR FOV/Geometry Sequence", "MRFOVGeometrySequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189126|Volume Localization Sequence
                /// </summary>
                public static DicomTableItem VolumeLocalizationSequence
                {
                    // VolumeLocalizationSequence has no "MR" prefix yet still passes VR.SQ,
                    // because the VR.SQ pattern follows the "Sequence" suffix, not the prefix.
                    get { return _VolumeLocalizationSequence ?? (_VolumeLocalizationSequence=new DicomTableItem(0x00189126u, "Volume Localization Sequence", "VolumeLocalizationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189127|Spectroscopy Acquisition Data Columns
                /// </summary>
                public static DicomTableItem SpectroscopyAcquisitionDataColumns
                {
                    // This is the second VR.UL entry. 0x9127 directly follows 0x9126.
                    get { return _SpectroscopyAcquisitionDataColumns ?? (_SpectroscopyAcquisitionDataColumns=new DicomTableItem(0x00189127u, "Spectroscopy Acquisition Data Columns", "SpectroscopyAcquisitionDataColumns", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189147|Diffusion Anisotropy Type
                /// </summary>
                public static DicomTableItem DiffusionAnisotropyType
                {
                    // 0x9147 lies 0x20 above 0x9127, the largest step between consecutive entries
                    // in this file.
                    get { return _DiffusionAnisotropyType ?? (_DiffusionAnisotropyType=new DicomTableItem(0x00189147u, "Diffusion Anisotropy Type", "DiffusionAnisotropyType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189151|Frame Reference DateTime
                /// </summary>
                public static DicomTableItem FrameReferenceDateTime
                {
                    // This is the second VR.DT entry. Apart from the tag and the strings, its
                    // arguments match FrameAcquisitionDateTime.
                    get { return _FrameReferenceDateTime ?? (_FrameReferenceDateTime=new DicomTableItem(0x00189151u, "Frame Reference DateTime", "FrameReferenceDateTime", VR.DT, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189152|MR Metabolite Map Sequence
                /// </summary>
                public static DicomTableItem MRMetaboliteMapSequence
                {
                    // This entry shares the words "Metabolite Map" with MetaboliteMapDescription
                    // and MetaboliteMapCodeSequence. Of the three, only the description passes
                    // VR.ST; the other two pass VR.SQ.
                    get { return _MRMetaboliteMapSequence ?? (_MRMetaboliteMapSequence=new DicomTableItem(0x00189152u, "MR Metabolite Map Sequence", "MRMetaboliteMapSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189155|Parallel Reduction Factor out-of-plane
                /// </summary>
                public static DicomTableItem ParallelReductionFactorOutOfPlane
                {
                    // "out-of-plane" becomes "OutOfPlane": each hyphenated word is capitalised and
                    // the hyphens are dropped.
                    get { return _ParallelReductionFactorOutOfPlane ?? (_ParallelReductionFactorOutOfPlane=new DicomTableItem(0x00189155u, "Parallel Reduction Factor out-of-plane", "ParallelReductionFactorOutOfPlane", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189159|Spectroscopy Acquisition Out-of-plane Phase Steps
                /// </summary>
                public static DicomTableItem SpectroscopyAcquisitionOutOfPlanePhaseSteps
                {
                    // This is the third VR.UL entry, and its keyword applies the same out-of-plane
                    // rule, giving "OutOfPlanePhaseSteps".
                    get { return _SpectroscopyAcquisitionOutOfPlanePhaseSteps ?? (_SpectroscopyAcquisitionOutOfPlanePhaseSteps=new DicomTableItem(0x00189159u, "Spectroscopy Acquisition Out-of-plane Phase Steps", "SpectroscopyAcquisitionOutOfPlanePhaseSteps", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189166|Bulk Motion Status
                /// </summary>
                public static DicomTableItem BulkMotionStatus
                {
                    // This entry has a plain name and the common VR.CS, 1, 1 arguments.
                    get { return _BulkMotionStatus ?? (_BulkMotionStatus=new DicomTableItem(0x00189166u, "Bulk Motion Status", "BulkMotionStatus", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189168|Parallel Reduction Factor Second In-plane
                /// </summary>
                public static DicomTableItem ParallelReductionFactorSecondInPlane
                {
                    // "In-plane" becomes "InPlane", as in ParallelReductionFactorInPlane. The four
                    // parallel-reduction entries here, at 0x9069, 0x9096, 0x9155 and 0x9168, all
                    // pass VR.DS, 1, 1.
                    get { return _ParallelReductionFactorSecondInPlane ?? (_ParallelReductionFactorSecondInPlane=new DicomTableItem(0x00189168u, "Parallel Reduction Factor Second In-plane", "ParallelReductionFactorSecondInPlane", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189169|Cardiac Beat Rejection Technique
                /// </summary>
                public static DicomTableItem CardiacBeatRejectionTechnique
                {
                    // The entries from 0x00189169 through 0x00189174 all pass VR.CS, 1, 1, so
                    // within that run only the tag and the two strings vary.
                    get { return _CardiacBeatRejectionTechnique ?? (_CardiacBeatRejectionTechnique=new DicomTableItem(0x00189169u, "Cardiac Beat Rejection Technique", "CardiacBeatRejectionTechnique", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189170|Respiratory Motion Compensation Technique
                /// </summary>
                public static DicomTableItem RespiratoryMotionCompensationTechnique
                {
                    // This is part of the VR.CS, 1, 1 run. Its keyword is the longest in the run
                    // but is built only by removing spaces.
                    get { return _RespiratoryMotionCompensationTechnique ?? (_RespiratoryMotionCompensationTechnique=new DicomTableItem(0x00189170u, "Respiratory Motion Compensation Technique", "RespiratoryMotionCompensationTechnique", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189171|Respiratory Signal Source
                /// </summary>
                public static DicomTableItem RespiratorySignalSource
                {
                    // This entry matches CardiacSignalSource and BulkMotionSignalSource in passing
                    // VR.CS, 1, 1.
                    get { return _RespiratorySignalSource ?? (_RespiratorySignalSource=new DicomTableItem(0x00189171u, "Respiratory Signal Source", "RespiratorySignalSource", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189172|Bulk Motion Compensation Technique
                /// </summary>
                public static DicomTableItem BulkMotionCompensationTechnique
                {
                    // The name joins the words "Bulk Motion" and "Compensation Technique" with the
                    // spaces removed; the arguments stay VR.CS, 1, 1.
                    get { return _BulkMotionCompensationTechnique ?? (_BulkMotionCompensationTechnique=new DicomTableItem(0x00189172u, "Bulk Motion Compensation Technique", "BulkMotionCompensationTechnique", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189173|Bulk Motion Signal Source
                /// </summary>
                public static DicomTableItem BulkMotionSignalSource
                {
                    // This is the third "Signal Source" entry, again with VR.CS, 1, 1.
                    get { return _BulkMotionSignalSource ?? (_BulkMotionSignalSource=new DicomTableItem(0x00189173u, "Bulk Motion Signal Source", "BulkMotionSignalSource", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189174|Applicable Safety Standard Agency
                /// </summary>
                public static DicomTableItem ApplicableSafetyStandardAgency
                {
                    // This entry closes the VR.CS run; the next entry switches to VR.LO.
                    get { return _ApplicableSafetyStandardAgency ?? (_ApplicableSafetyStandardAgency=new DicomTableItem(0x00189174u, "Applicable Safety Standard Agency", "ApplicableSafetyStandardAgency", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189175|Applicable Safety Standard Description
                /// </summary>
                public static DicomTableItem ApplicableSafetyStandardDescription
                {
                    // This is the only VR.LO entry in this file, and it uses 1, 1.
                    get { return _ApplicableSafetyStandardDescription ?? (_ApplicableSafetyStandardDescription=new DicomTableItem(0x00189175u, "Applicable Safety Standard Description", "ApplicableSafetyStandardDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189176|Operating Mode Sequence
                /// </summary>
                public static DicomTableItem OperatingModeSequence
                {
                    // Of the three "Operating Mode" entries at 0x9176 to 0x9178, only this one
                    // passes VR.SQ; the other two pass VR.CS.
                    get { return _OperatingModeSequence ?? (_OperatingModeSequence=new DicomTableItem(0x00189176u, "Operating Mode Sequence", "OperatingModeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189177|Operating Mode Type
                /// </summary>
                public static DicomTableItem OperatingModeType
                {
                    // This entry passes VR.CS, 1, 1 and sits directly after OperatingModeSequence
                    // in tag order.
                    get { return _OperatingModeType ?? (_OperatingModeType=new DicomTableItem(0x00189177u, "Operating Mode Type", "OperatingModeType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189178|Operating Mode
                /// </summary>
                public static DicomTableItem OperatingMode
                {
                    // Its keyword is a prefix of both OperatingModeSequence and OperatingModeType,
                    // but each entry has its own tag and its own backing field.
                    get { return _OperatingMode ?? (_OperatingMode=new DicomTableItem(0x00189178u, "Operating Mode", "OperatingMode", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189179|Specific Absorption Rate Definition
                /// </summary>
                public static DicomTableItem SpecificAbsorptionRateDefinition
                {
                    // SpecificAbsorptionRateDefinition passes VR.CS, while
                    // SpecificAbsorptionRateValue at 0x00189181 passes VR.DS.
                    get { return _SpecificAbsorptionRateDefinition ?? (_SpecificAbsorptionRateDefinition=new DicomTableItem(0x00189179u, "Specific Absorption Rate Definition", "SpecificAbsorptionRateDefinition", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189180|Gradient Output Type
                /// </summary>
                public static DicomTableItem GradientOutputType
                {
                    // GradientOutputType passes VR.CS, whereas GradientOutput at 0x00189182 passes
                    // VR.DS.
                    get { return _GradientOutputType ?? (_GradientOutputType=new DicomTableItem(0x00189180u, "Gradient Output Type", "GradientOutputType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189181|Specific Absorption Rate Value
                /// </summary>
                public static DicomTableItem SpecificAbsorptionRateValue
                {
                    // This is the VR.DS partner of SpecificAbsorptionRateDefinition, with the 1, 1
                    // pair.
                    get { return _SpecificAbsorptionRateValue ?? (_SpecificAbsorptionRateValue=new DicomTableItem(0x00189181u, "Specific Absorption Rate Value", "SpecificAbsorptionRateValue", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189182|Gradient Output
                /// </summary>
                public static DicomTableItem GradientOutput
                {
                    // This entry passes VR.DS, 1, 1 and follows SpecificAbsorptionRateValue at the
                    // next tag.
                    get { return _GradientOutput ?? (_GradientOutput=new DicomTableItem(0x00189182u, "Gradient Output", "GradientOutput", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189183|Flow Compensation Direction
                /// </summary>
                public static DicomTableItem FlowCompensationDirection
                {
                    // This is a plain VR.CS, 1, 1 entry at 0x00189183.
                    get { return _FlowCompensationDirection ?? (_FlowCompensationDirection=new DicomTableItem(0x00189183u, "Flow Compensation Direction", "FlowCompensationDirection", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189184|Tagging Delay
                /// </summary>
                public static DicomTableItem TaggingDelay
                {
                    // This is a single-value VR.DS entry passing 1, 1.
                    get { return _TaggingDelay ?? (_TaggingDelay=new DicomTableItem(0x00189184u, "Tagging Delay", "TaggingDelay", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189185|Respiratory Motion Compensation Technique Description
                /// </summary>
                public static DicomTableItem RespiratoryMotionCompensationTechniqueDescription
                {
                    // This is the longest keyword in this file, at 49 characters, and it passes
                    // VR.ST.
                    get { return _RespiratoryMotionCompensationTechniqueDescription ?? (_RespiratoryMotionCompensationTechniqueDescription=new DicomTableItem(0x00189185u, "Respiratory Motion Compensation Technique Description", "RespiratoryMotionCompensationTechniqueDescription", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189186|Respiratory Signal Source ID
                /// </summary>
                public static DicomTableItem RespiratorySignalSourceID
                {
                    // "Source ID" becomes "SourceID", with "ID" kept in capitals. This is the only
                    // VR.SH entry here.
                    get { return _RespiratorySignalSourceID ?? (_RespiratorySignalSourceID=new DicomTableItem(0x00189186u, "Respiratory Signal Source ID", "RespiratorySignalSourceID", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189195|Chemical Shift Minimum Integration Limit in Hz
                /// </summary>
                public static DicomTableItem ChemicalShiftMinimumIntegrationLimitInHz
                {
                    // "in Hz" becomes "InHz". The minimum and maximum entries sit at adjacent
                    // tags, 0x9195 and 0x9196, with identical VR.DS, 1, 1 arguments.
                    get { return _ChemicalShiftMinimumIntegrationLimitInHz ?? (_ChemicalShiftMinimumIntegrationLimitInHz=new DicomTableItem(0x00189195u, "Chemical Shift Minimum Integration Limit in Hz", "ChemicalShiftMinimumIntegrationLimitInHz", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189196|Chemical Shift Maximum Integration Limit in Hz
                /// </summary>
                public static DicomTableItem ChemicalShiftMaximumIntegrationLimitInHz
                {
                    // Apart from "Maximum", this entry matches the previous one, so editing one of
                    // the pair means checking the other.
                    get { return _ChemicalShiftMaximumIntegrationLimitInHz ?? (_ChemicalShiftMaximumIntegrationLimitInHz=new DicomTableItem(0x00189196u, "Chemical Shift Maximum Integration Limit in Hz", "ChemicalShiftMaximumIntegrationLimitInHz", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189197|MR Velocity Encoding Sequence
                /// </summary>
                public static DicomTableItem MRVelocityEncodingSequence
                {
                    // Both MRVelocityEncodingSequence and VelocityEncodingAcquisitionSequence at
                    // 0x00189092 pass VR.SQ, 1, 1.
                    get { return _MRVelocityEncodingSequence ?? (_MRVelocityEncodingSequence=new DicomTableItem(0x00189197u, "MR Velocity Encoding Sequence", "MRVelocityEncodingSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189198|First Order Phase Correction
                /// </summary>
                public static DicomTableItem FirstOrderPhaseCorrection
                {
                    // "First Order" becomes "FirstOrder" in the keyword, and the arguments are
                    // VR.CS, 1, 1.
                    get { return _FirstOrderPhaseCorrection ?? (_FirstOrderPhaseCorrection=new DicomTableItem(0x00189198u, "First Order Phase Correction", "FirstOrderPhaseCorrection", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189199|Water Referenced Phase Correction
                /// </summary>
                public static DicomTableItem WaterReferencedPhaseCorrection
                {
                    // This entry passes VR.CS, 1, 1. Its keyword keeps "Referenced" whole.
                    get { return _WaterReferencedPhaseCorrection ?? (_WaterReferencedPhaseCorrection=new DicomTableItem(0x00189199u, "Water Referenced Phase Correction", "WaterReferencedPhaseCorrection", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189200|MR Spectroscopy Acquisition Type
                /// </summary>
                public static DicomTableItem MRSpectroscopyAcquisitionType
                {
                    // 0x9200 comes after 0x9199, a step of 0x67 in hexadecimal.
                    get { return _MRSpectroscopyAcquisitionType ?? (_MRSpectroscopyAcquisitionType=new DicomTableItem(0x00189200u, "MR Spectroscopy Acquisition Type", "MRSpectroscopyAcquisitionType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189214|Respiratory Cycle Position
                /// </summary>
                public static DicomTableItem RespiratoryCyclePosition
                {
                    // 0x9214 is 0x14 above the previous entry's 0x9200.
                    get { return _RespiratoryCyclePosition ?? (_RespiratoryCyclePosition=new DicomTableItem(0x00189214u, "Respiratory Cycle Position", "RespiratoryCyclePosition", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189217|Velocity Encoding Maximum Value
                /// </summary>
                public static DicomTableItem VelocityEncodingMaximumValue
                {
                    // This is the maximum counterpart to VelocityEncodingMinimumValue at
                    // 0x00189091, with the same VR.DS, 1, 1 arguments.
                    get { return _VelocityEncodingMaximumValue ?? (_VelocityEncodingMaximumValue=new DicomTableItem(0x00189217u, "Velocity Encoding Maximum Value", "VelocityEncodingMaximumValue", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189218|Tag Spacing Second Dimension
                /// </summary>
                public static DicomTableItem TagSpacingSecondDimension
                {
                    // This entry passes VR.DS, 1, 1. "Second Dimension" becomes "SecondDimension".
                    get { return _TagSpacingSecondDimension ?? (_TagSpacingSecondDimension=new DicomTableItem(0x00189218u, "Tag Spacing Second Dimension", "TagSpacingSecondDimension", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189219|Tag Angle Second Axis
                /// </summary>
                public static DicomTableItem TagAngleSecondAxis
                {
                    // This is the only VR.SS entry in this file.
                    get { return _TagAngleSecondAxis ?? (_TagAngleSecondAxis=new DicomTableItem(0x00189219u, "Tag Angle Second Axis", "TagAngleSecondAxis", VR.SS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189220|Frame Acquisition Duration
                /// </summary>
                public static DicomTableItem FrameAcquisitionDuration
                {
                    // Both FrameAcquisitionDuration and AcquisitionDuration at 0x00189073 pass
                    // VR.DS, 1, 1.
                    get { return _FrameAcquisitionDuration ?? (_FrameAcquisitionDuration=new DicomTableItem(0x00189220u, "Frame Acquisition Duration", "FrameAcquisitionDuration", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }
                /// <summary>
                /// 00189226|MR Image Frame Type Sequence
                /// </summary>
                public static DicomTableItem MRImageFrameTypeSequence
                {
                    // This is the highest tag in this file, 0x00189226, matching the end of the
                    // range in the file name. A VR.SQ entry closes the ascending list.
                    get { return _MRImageFrameTypeSequence ?? (_MRImageFrameTypeSequence=new DicomTableItem(0x00189226u, "MR Image Frame Type Sequence", "MRImageFrameTypeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.Masked)); }
                }

        }
   }
}
