/*
 * Maps the MR Image module's attributes onto public fields and holds no logic of its own. Each
 * field is tagged with its DICOM tag (group in the high 16 bits, element in the low 16), its value
 * representation and its requirement type. Multi-valued elements are arrays, and the numeric
 * elements that may be absent or empty are nullable, so null stands for "no value". A module is
 * either built empty, where SetDefaults(null) runs, or built from a DicomDataSet handed to the
 * base constructor with the same number 210 that the module attribute carries.
 */
namespace Welsario.Dicom.Lib {
using Welsario.Framework;
using static Welsario.Dicom.Lib.DicomLib;

//C.8.3.3 MR Image Module not complete
[DicomModuleAttribute("MRImage", 210)]
public class MRImageModule: DicomModule {
    /// <summary>
    /// Type 1: under DICOM it must be present with a value. The array holds one entry per value of
    /// this multi-valued code string.
    /// </summary>
    [DicomElementAttribute(0x00180020, VR.CS, ReqType.Type1)]
    public string[] ScanningSequence;

    [DicomElementAttribute(0x00180021, VR.CS, ReqType.Type1)]
    public string[] SequenceVariant;

    [DicomElementAttribute(0x00180022, VR.CS, ReqType.Type2)]
    public string[] ScanOptions;

    [DicomElementAttribute(0x00180023, VR.CS, ReqType.Type2)]
    public string MRAcquisitionType;

    /// <summary>
    /// Type 2C: required, possibly empty, only when the standard's condition holds. Being nullable,
    /// it can stay null when the condition does not apply or the value is empty.
    /// </summary>
    [DicomElementAttribute(0x00180080, VR.DS, ReqType.Type2C)]
    public double? RepetitionTime;

    [DicomElementAttribute(0x00180081, VR.DS, ReqType.Type2)]
    public double? EchoTime;

    [DicomElementAttribute(0x00180091, VR.IS, ReqType.Type2)]
    public int? EchoTrainLength;

    [DicomElementAttribute(0x00180082, VR.DS, ReqType.Type2C)]
    public double? InversionTime;

    [DicomElementAttribute(0x00181060, VR.DS, ReqType.Type2C)]
    public double? TriggerTime;

    /// <summary>
    /// From here down the elements are Type 3, optional, so each may be left null.
    /// </summary>
    [DicomElementAttribute(0x00180024, VR.SH, ReqType.Type3)]
    public string SequenceName;

    [DicomElementAttribute(0x00180025, VR.CS, ReqType.Type3)]
    public string AngioFlag;

    [DicomElementAttribute(0x00180083, VR.DS, ReqType.Type3)]
    public double? NumberOfAverages;

    [DicomElementAttribute(0x00180084, VR.DS, ReqType.Type3)]
    public double? ImagingFrequency;

    [DicomElementAttribute(0x00180085, VR.SH, ReqType.Type3)]
    public string ImagedNucleus;

    /// <summary>
    /// IS can repeat here, so echo numbers are an int array rather than a nullable int.
    /// </summary>
    [DicomElementAttribute(0x00180086, VR.IS, ReqType.Type3)]
    public int[] EchoNumbers;

    [DicomElementAttribute(0x00180087, VR.DS, ReqType.Type3)]
    public double? MagneticFieldStrength;

    [DicomElementAttribute(0x00180088, VR.DS, ReqType.Type3)]
    public double? SpacingBetweenSlices;

    [DicomElementAttribute(0x00180089, VR.IS, ReqType.Type3)]
    public int? NumberOfPhaseEncodingSteps;

    [DicomElementAttribute(0x00180093, VR.DS, ReqType.Type3)]
    public double? PercentSampling;

    [DicomElementAttribute(0x00180094, VR.DS, ReqType.Type3)]
    public double? PercentPhaseFieldOfView;

    [DicomElementAttribute(0x00180095, VR.DS, ReqType.Type3)]
    public double? PixelBandwidth;

    [DicomElementAttribute(0x00181062, VR.IS, ReqType.Type3)]
    public int? NominalInterval;

    [DicomElementAttribute(0x00181080, VR.CS, ReqType.Type3)]
    public string BeatRejectionFlag;

    [DicomElementAttribute(0x00181081, VR.IS, ReqType.Type3)]
    public int? LowRRValue;

    [DicomElementAttribute(0x00181082, VR.IS, ReqType.Type3)]
    public int? HighRRValue;

    [DicomElementAttribute(0x00181083, VR.IS, ReqType.Type3)]
    public int? IntervalsAcquired;

    [DicomElementAttribute(0x00181084, VR.IS, ReqType.Type3)]
    public int? IntervalsRejected;

    [DicomElementAttribute(0x00181085, VR.LO, ReqType.Type3)]
    public string PVCRejection;

    [DicomElementAttribute(0x00181086, VR.IS, ReqType.Type3)]
    public int? SkipBeats;

    [DicomElementAttribute(0x00181088, VR.IS, ReqType.Type3)]
    public int? HeartRate; //bpm

    [DicomElementAttribute(0x00181090, VR.IS, ReqType.Type3)]
    public int? CardiacNumberOfImages;

    [DicomElementAttribute(0x00181094, VR.IS, ReqType.Type3)]
    public int? TriggerWindow;

    [DicomElementAttribute(0x00181100, VR.DS, ReqType.Type3)]
    public double? ReconstructionDiameter;

    [DicomElementAttribute(0x00181250, VR.SH, ReqType.Type3)]
    public string ReceivingCoil;

    [DicomElementAttribute(0x00181251, VR.SH, ReqType.Type3)]
    public string TransmittingCoil;

    /// <summary>
    /// US is an unsigned 16-bit value, which fits in int. The array carries the element's several
    /// values.
    /// </summary>
    [DicomElementAttribute(0x00181310, VR.US, ReqType.Type3)]
    public int[] AcquisitionMatrix;

    [DicomElementAttribute(0x00181312, VR.CS, ReqType.Type3)]
    public string PhaseEncodingDirection;

    [DicomElementAttribute(0x00181314, VR.DS, ReqType.Type3)]
    public double? FlipAngle;

    [DicomElementAttribute(0x00181316, VR.DS, ReqType.Type3)]
    public double? SAR;

    [DicomElementAttribute(0x00181315, VR.CS, ReqType.Type3)]
    public string VariableFlipAngleFlag;

    [DicomElementAttribute(0x00181318, VR.DS, ReqType.Type3)]
    public double? dBdt;

    [DicomElementAttribute(0x00200100, VR.IS, ReqType.Type3)]
    public int? TemporalPositionIdentifier;

    [DicomElementAttribute(0x00200105, VR.IS, ReqType.Type3)]
    public int? NumberOfTemporalPositions;

    [DicomElementAttribute(0x00200110, VR.DS, ReqType.Type3)]
    public double? TemporalResolution;

#region constructors
    /// <summary>
    /// Builds an empty module and fills its defaults. Null is passed because no parent IOD is
    /// involved here.
    /// </summary>
    public MRImageModule () : base (210) {
        SetDefaults (null);
    } //MRImageModule

    /// <summary>
    /// Takes its values from the dataset through the base constructor. Unlike the parameterless
    /// constructor, it does not call SetDefaults itself.
    /// </summary>
    public MRImageModule (DicomDataSet dataset) : base (dataset, 210) {} //MRImageModule
#endregion
} //MRImageModule
} //Welsario.Dicom.Lib
