 
/*
 * Declares typed sequence classes that each derive directly from DicomSequence. Each carries a
 * DicomSequence attribute whose string equals its own class name. No class adds members of its
 * own: a parameterless constructor and a constructor taking a DicomDataSet both pass straight to
 * the matching base constructor. The classes are listed in ordinal order of their names.
 */
namespace Welsario.Dicom.Lib 
{ 
    /// <summary>
    /// The attribute string repeats the class name exactly, so a rename has to change both
    /// together.
    /// </summary>
    [DicomSequence("StudiesContainingOtherReferencedInstancesSequence")]
    public class StudiesContainingOtherReferencedInstancesSequence : DicomSequence
    {
        public StudiesContainingOtherReferencedInstancesSequence() : base() 
        {
        }

        /// <summary>
        /// Passes the dataset to the DicomSequence constructor unchanged; this class adds no checks
        /// or fields.
        /// </summary>
        public StudiesContainingOtherReferencedInstancesSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Has the same two-constructor shape as the class above; only the type and the attribute
    /// string differ.
    /// </summary>
    [DicomSequence("SupportedImageDisplayFormatsSequence")]
    public class SupportedImageDisplayFormatsSequence : DicomSequence
    {
        public SupportedImageDisplayFormatsSequence() : base() 
        {
        }

        public SupportedImageDisplayFormatsSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("SynchronizedScrollingSequence")]
    public class SynchronizedScrollingSequence : DicomSequence
    {
        public SynchronizedScrollingSequence() : base() 
        {
        }

        public SynchronizedScrollingSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// A separate type from the transducer and wedge position sequences further down; none of them
    /// derives from another.
    /// </summary>
    [DicomSequence("TablePositionSequence")]
    public class TablePositionSequence : DicomSequence
    {
        public TablePositionSequence() : base() 
        {
        }

        public TablePositionSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("TextObjectSequence")]
    public class TextObjectSequence : DicomSequence
    {
        public TextObjectSequence() : base() 
        {
        }

        public TextObjectSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Shares a name prefix with TimeSlotInformationSequence, but the two are unrelated sibling
    /// types under DicomSequence.
    /// </summary>
    [DicomSequence("TimeBasedImageSetsSequence")]
    public class TimeBasedImageSetsSequence : DicomSequence
    {
        public TimeBasedImageSetsSequence() : base() 
        {
        }

        public TimeBasedImageSetsSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("TimeSlotInformationSequence")]
    public class TimeSlotInformationSequence : DicomSequence
    {
        public TimeSlotInformationSequence() : base() 
        {
        }

        public TimeSlotInformationSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("ToleranceTableSequence")]
    public class ToleranceTableSequence : DicomSequence
    {
        /// <summary>
        /// Parameterless construction leaves all setup to DicomSequence().
        /// </summary>
        public ToleranceTableSequence() : base() 
        {
        }

        public ToleranceTableSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Derives from DicomSequence directly and not from TransducerOrientationSequence, so an
    /// is-test for the plain orientation type is false for this one.
    /// </summary>
    [DicomSequence("TransducerOrientationModifierSequence")]
    public class TransducerOrientationModifierSequence : DicomSequence
    {
        public TransducerOrientationModifierSequence() : base() 
        {
        }

        public TransducerOrientationModifierSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Listed after its Modifier variant because ordinal name order puts 'M' before 'S'.
    /// </summary>
    [DicomSequence("TransducerOrientationSequence")]
    public class TransducerOrientationSequence : DicomSequence
    {
        public TransducerOrientationSequence() : base() 
        {
        }

        public TransducerOrientationSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Follows the same split as orientation: the position modifier sequence and the plain position
    /// sequence are independent types.
    /// </summary>
    [DicomSequence("TransducerPositionModifierSequence")]
    public class TransducerPositionModifierSequence : DicomSequence
    {
        public TransducerPositionModifierSequence() : base() 
        {
        }

        public TransducerPositionModifierSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("TransducerPositionSequence")]
    public class TransducerPositionSequence : DicomSequence
    {
        public TransducerPositionSequence() : base() 
        {
        }

        public TransducerPositionSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("TreatmentMachineSequence")]
    public class TreatmentMachineSequence : DicomSequence
    {
        public TreatmentMachineSequence() : base() 
        {
        }

        public TreatmentMachineSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// The two treatment session classes differ only in their type and attribute string.
    /// </summary>
    [DicomSequence("TreatmentSessionApplicationSetupSequence")]
    public class TreatmentSessionApplicationSetupSequence : DicomSequence
    {
        public TreatmentSessionApplicationSetupSequence() : base() 
        {
        }

        public TreatmentSessionApplicationSetupSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("TreatmentSessionBeamSequence")]
    public class TreatmentSessionBeamSequence : DicomSequence
    {
        public TreatmentSessionBeamSequence() : base() 
        {
        }

        public TreatmentSessionBeamSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("TreatmentSummaryCalculatedDoseReferenceSequence")]
    public class TreatmentSummaryCalculatedDoseReferenceSequence : DicomSequence
    {
        public TreatmentSummaryCalculatedDoseReferenceSequence() : base() 
        {
        }

        public TreatmentSummaryCalculatedDoseReferenceSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Calculated and measured dose reference sequences are distinct types, so code that expects
    /// one will not accept the other.
    /// </summary>
    [DicomSequence("TreatmentSummaryMeasuredDoseReferenceSequence")]
    public class TreatmentSummaryMeasuredDoseReferenceSequence : DicomSequence
    {
        public TreatmentSummaryMeasuredDoseReferenceSequence() : base() 
        {
        }

        public TreatmentSummaryMeasuredDoseReferenceSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("UsedFiducialsSequence")]
    public class UsedFiducialsSequence : DicomSequence
    {
        public UsedFiducialsSequence() : base() 
        {
        }

        public UsedFiducialsSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Not a subtype of VerifyingObserverSequence below, even though its name extends that one.
    /// </summary>
    [DicomSequence("VerifyingObserverIdentificationCodeSequence")]
    public class VerifyingObserverIdentificationCodeSequence : DicomSequence
    {
        public VerifyingObserverIdentificationCodeSequence() : base() 
        {
        }

        public VerifyingObserverIdentificationCodeSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("VerifyingObserverSequence")]
    public class VerifyingObserverSequence : DicomSequence
    {
        public VerifyingObserverSequence() : base() 
        {
        }

        public VerifyingObserverSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// A separate type from ViewCodeSequence; neither derives from the other.
    /// </summary>
    [DicomSequence("ViewAngulationModifierCodeSequence")]
    public class ViewAngulationModifierCodeSequence : DicomSequence
    {
        public ViewAngulationModifierCodeSequence() : base() 
        {
        }

        public ViewAngulationModifierCodeSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("ViewCodeSequence")]
    public class ViewCodeSequence : DicomSequence
    {
        public ViewCodeSequence() : base() 
        {
        }

        public ViewCodeSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("VolumeLocalizationSequence")]
    public class VolumeLocalizationSequence : DicomSequence
    {
        public VolumeLocalizationSequence() : base() 
        {
        }

        public VolumeLocalizationSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("WaveformSequence")]
    public class WaveformSequence : DicomSequence
    {
        public WaveformSequence() : base() 
        {
        }

        public WaveformSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Listed before WedgeSequence because 'P' comes before 'S' in the names.
    /// </summary>
    [DicomSequence("WedgePositionSequence")]
    public class WedgePositionSequence : DicomSequence
    {
        public WedgePositionSequence() : base() 
        {
        }

        public WedgePositionSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("WedgeSequence")]
    public class WedgeSequence : DicomSequence
    {
        public WedgeSequence() : base() 
        {
        }

        public WedgeSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    /// <summary>
    /// Listed before XRayGeometrySequence because 'A' comes before 'R'; these two close the block.
    /// </summary>
    [DicomSequence("XAXRFFrameCharacteristicsSequence")]
    public class XAXRFFrameCharacteristicsSequence : DicomSequence
    {
        public XAXRFFrameCharacteristicsSequence() : base() 
        {
        }

        public XAXRFFrameCharacteristicsSequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
 
    [DicomSequence("XRayGeometrySequence")]
    public class XRayGeometrySequence : DicomSequence
    {
        public XRayGeometrySequence() : base() 
        {
        }

        /// <summary>
        /// The last class in the block, with the same attribute-plus-two-constructors pattern as
        /// every class above.
        /// </summary>
        public XRayGeometrySequence(DicomDataSet dataset) : base(dataset)
        {
        }
    }
} 
