/*
 * Holds persisted options as plain properties; each setter stores its value and then raises the
 * matching Changed event, so listeners react as soon as a setting is assigned. The class attribute
 * names the folder where the SerializableSettings base keeps the data.
 */
using System;
using Welsario.Framework;
using System.Xml.Serialization;

namespace Welsario.MultiVox.BaseControllers
{
    [SerializableSettings(SerializableSettingsLocation.MyWelsarioFolder)]
    public class XASettings : SerializableSettings<XASettings>
    {
        public XASettings() { }
        bool useMiddleSubtraction;
        /// <summary>
        /// The event fires on every assignment, also when the value is unchanged, and its handlers
        /// run inside the setter before it returns.
        /// </summary>
        public bool UseMiddleSubtraction { get { return useMiddleSubtraction; } set { useMiddleSubtraction = value; if (UseMiddleSubtractionChanged != null) UseMiddleSubtractionChanged(this, EventArgs.Empty); } }
        /// <summary>
        /// The null check before raising means assigning with no subscribers is a plain store.
        /// </summary>
        public event EventHandler UseMiddleSubtractionChanged;

        bool synchronizeIndices;
        public bool SynchronizeIndices { get { return synchronizeIndices; } set { synchronizeIndices = value; if (SynchronizeIndicesChanged != null) SynchronizeIndicesChanged(this, EventArgs.Empty); } }
        public event EventHandler SynchronizeIndicesChanged;

        /// <summary>
        /// Defaults differ: UseFrameAutoLUT and UseOnlyNegativeValues start true, AccumulateMode
        /// starts at Minimum, and every other flag starts false.
        /// </summary>
        bool useFrameAutoLUT = true;
        public bool UseFrameAutoLUT { get { return useFrameAutoLUT; } set { useFrameAutoLUT = value; if (UseFrameAutoLUTChanged != null) UseFrameAutoLUTChanged(this, EventArgs.Empty); } }
        public event EventHandler UseFrameAutoLUTChanged;

        bool useFiltration;
        public bool UseFiltration { get { return useFiltration; } set { useFiltration = value; if (UseFiltrationChanged != null) UseFiltrationChanged(this, EventArgs.Empty); } }
        public event EventHandler UseFiltrationChanged;

        bool useThreshold;
        public bool UseThreshold { get { return useThreshold; } set { useThreshold = value; if (UseThresholdChanged != null) UseThresholdChanged(this, EventArgs.Empty); } }
        public event EventHandler UseThresholdChanged;

        /// <summary>
        /// Each Changed event carries EventArgs.Empty, so handlers must read the new value from the
        /// settings object itself.
        /// </summary>
        AccumulateMode accumulateMode = AccumulateMode.Minimum;
        public AccumulateMode AccumulateMode { get { return accumulateMode; } set { accumulateMode = value; if (AccumulateModeChanged != null) AccumulateModeChanged(this, EventArgs.Empty); } }
        public event EventHandler AccumulateModeChanged;

        bool useHQAccumulation;
        public bool UseHQAccumulation { get { return useHQAccumulation; } set { useHQAccumulation = value; if (UseHQAccumulationChanged != null) UseHQAccumulationChanged(this, EventArgs.Empty); } }
        public event EventHandler UseHQAccumulationChanged;

        bool addMaskToAccumulation;
        public bool AddMaskToAccumulation { get { return addMaskToAccumulation; } set { addMaskToAccumulation = value; if (AddMaskToAccumulationChanged != null) AddMaskToAccumulationChanged(this, EventArgs.Empty); } }
        public event EventHandler AddMaskToAccumulationChanged;

        bool useOnlyNegativeValues = true;
        public bool UseOnlyNegativeValues { get { return useOnlyNegativeValues; } set { useOnlyNegativeValues = value; if (UseOnlyNegativeValuesChanged != null) UseOnlyNegativeValuesChanged(this, EventArgs.Empty); } }
        public event EventHandler UseOnlyNegativeValuesChanged;
    }
}
