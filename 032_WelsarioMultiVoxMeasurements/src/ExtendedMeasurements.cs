/*
 * Persisted settings listing measurement types by assembly name and full type name, each with an
 * enabled flag. The attribute places the stored settings in the application-data location, and the
 * field initializer supplies the default list whenever an instance is constructed.
 */
using System;

using Welsario.Framework;
using System.Reflection;

namespace Welsario.MultiVox.Measurements
{
    [SerializableSettingsAttribute(SerializableSettingsLocation.AppData)]
    public class ExtendedMeasurements : SerializableSettings<ExtendedMeasurements>
    {
        /// <summary>
        /// One list entry. The public fields and the parameterless constructor let the settings
        /// serializer rebuild it, and Enabled stays true unless a value is assigned.
        /// </summary>
        [Serializable]
        public class Measurement
        {
            public String AssemblyName;
            public String TypeName;
            public bool Enabled = true;
            public Measurement() { }
            public Measurement(String assemblyName, String TypeName, bool enabled)
            {
                this.AssemblyName = assemblyName;
                this.TypeName = TypeName;
                this.Enabled = enabled;
            }
        }
        public ExtendedMeasurements()
        {
        }
        /// <summary>
        /// Default entries: five types from the same assembly, all enabled.
        /// </summary>
        public Measurement[] Measurements = new Measurement[]
        {
            new Measurement("Welsario.MultiVox.ExtendedMeasurements", "Welsario.MultiVox.ExtendedMeasurements.Angle2Lines", true),
            new Measurement("Welsario.MultiVox.ExtendedMeasurements", "Welsario.MultiVox.ExtendedMeasurements.LimbLengthMeasurement", true),
            new Measurement("Welsario.MultiVox.ExtendedMeasurements", "Welsario.MultiVox.ExtendedMeasurements.Line3DevideMeasurement", true),
            new Measurement("Welsario.MultiVox.ExtendedMeasurements", "Welsario.MultiVox.ExtendedMeasurements.HLinesMeasurement", true),
            new Measurement("Welsario.MultiVox.ExtendedMeasurements", "Welsario.MultiVox.ExtendedMeasurements.VLinesMeasurement", true)
        };
    }
}
