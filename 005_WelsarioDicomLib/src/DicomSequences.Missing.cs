/*
 * Declares seven DicomSequence subclasses, each bound by DicomSequenceAttribute to the keyword
 * that matches its class name. Each class has the same two constructors: an empty one and one
 * taking a DicomDataSet. Both forward straight to the DicomSequence base and do no work of their
 * own.
 */
namespace Welsario.Dicom.Lib
{
    // Sequences named by the modules and not generated into DicomSequences.cs; same form as there.

    /// <summary>
    /// <para>IconImageSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"IconImageSequence")]
    public class IconImageSequence : DicomSequence
    {
        /// <summary>
        /// The attribute keyword is a literal string, not nameof, so renaming a class leaves its
        /// keyword unchanged. Class name and keyword have to be kept equal by hand.
        /// </summary>
        public IconImageSequence() : base() { }

        /// <summary>
        /// dataset goes to the base constructor unchanged, so any check on it, null included, is
        /// left to DicomSequence.
        /// </summary>
        public IconImageSequence(DicomDataSet dataset) : base(dataset) { }
    }

    /// <summary>
    /// <para>CTAcquisitionTypeSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"CTAcquisitionTypeSequence")]
    public class CTAcquisitionTypeSequence : DicomSequence
    {
        public CTAcquisitionTypeSequence() : base() { }

        public CTAcquisitionTypeSequence(DicomDataSet dataset) : base(dataset) { }
    }

    /// <summary>
    /// <para>ContrastBolusAgentSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ContrastBolusAgentSequence")]
    public class ContrastBolusAgentSequence : DicomSequence
    {
        public ContrastBolusAgentSequence() : base() { }

        public ContrastBolusAgentSequence(DicomDataSet dataset) : base(dataset) { }
    }

    /// <summary>
    /// <para>ContrastBolusAdministrationRouteSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"ContrastBolusAdministrationRouteSequence")]
    public class ContrastBolusAdministrationRouteSequence : DicomSequence
    {
        public ContrastBolusAdministrationRouteSequence() : base() { }

        public ContrastBolusAdministrationRouteSequence(DicomDataSet dataset) : base(dataset) { }
    }

    /// <summary>
    /// <para>FailedSOPSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"FailedSOPSequence")]
    public class FailedSOPSequence : DicomSequence
    {
        public FailedSOPSequence() : base() { }

        public FailedSOPSequence(DicomDataSet dataset) : base(dataset) { }
    }

    /// <summary>
    /// <para>OperatorIdentificationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"OperatorIdentificationSequence")]
    public class OperatorIdentificationSequence : DicomSequence
    {
        /// <summary>
        /// OperatorIdentificationSequence and PerformingPhysicianIdentificationSequence are
        /// separate types. A value of one cannot be passed where the other is expected, even though
        /// both only wrap DicomSequence.
        /// </summary>
        public OperatorIdentificationSequence() : base() { }

        public OperatorIdentificationSequence(DicomDataSet dataset) : base(dataset) { }
    }

    /// <summary>
    /// <para>PerformingPhysicianIdentificationSequence</para>
    /// </summary>
    [DicomSequenceAttribute(@"PerformingPhysicianIdentificationSequence")]
    public class PerformingPhysicianIdentificationSequence : DicomSequence
    {
        public PerformingPhysicianIdentificationSequence() : base() { }

        public PerformingPhysicianIdentificationSequence(DicomDataSet dataset) : base(dataset) { }
    }
}
