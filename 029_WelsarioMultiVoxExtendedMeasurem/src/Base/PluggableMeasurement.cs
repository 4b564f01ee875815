/*
 * Supplies pluggable measurements with shape colors from the shared LocalSettings ShapeColors
 * table, keyed by a shape type's full name. Subclasses provide the icon, name and start logic. The
 * helpers look up the name and fall back to a default color, which is white unless the caller
 * gives one.
 */
namespace Welsario.MultiVox.ExtendedMeasurements.Base {
    using System;
    using System.Drawing;
    using Welsario.Framework;
    using Welsario.MultiVox.Configuration;
    using Welsario.Imaging.Overlay;
    using Welsario.MultiVox.Measurements;

    /// <summary>
    /// User-defined measurement.
    /// </summary>
    public abstract class PluggableMeasurement<T> : IPluggableMeasurement
        where T : Shape {
        #region Implementation of IPluggableMeasurement

        /// <summary>
        /// Measurement icon.
        /// </summary>
        public abstract Image Icon { get; }

        /// <summary>
        /// Measurement name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Start measurement.
        /// </summary>
        /// <param name="controller">Custom control.</param>
        public abstract void StartMeasurement(IMeasureController controller);

        #endregion

        protected static void SetShapesColor(ISimpleMeasurement measurement) {
            SetShapesColor(measurement, Color.White);
        }

        /// <summary>
        /// Keys on the type argument T, not on the measurement's own shapes. A stored color wins.
        /// Otherwise the default is applied and also written into ShapeColors, so later lookups for
        /// T find it.
        /// </summary>
        protected static void SetShapesColor(ISimpleMeasurement measurement, Color color) {
            var name = typeof(T).ToString();
            if (Array.IndexOf(SerializableSettings<LocalSettings>.Instance.ShapeColors.Keys, name) >= 0) {
                measurement.OverwriteColor = SerializableSettings<LocalSettings>.Instance.ShapeColors[name];
            } else {
                measurement.OverwriteColor = color;
                SerializableSettings<LocalSettings>.Instance.ShapeColors[name] = color;
            }
        }

        protected void SetShapeColor(Shape shape) {
            SetShapeColor(shape, Color.White);
        }

        /// <summary>
        /// Unlike SetShapesColor, this keys on the shape's runtime type and never writes the
        /// default back to settings. LinesMeasurement calls it statically with LightCoral and
        /// LightSalmon.
        /// </summary>
        public static void SetShapeColor(Shape shape, Color defaultColor) {
            var name = shape.GetType().ToString();
            if (Array.IndexOf(SerializableSettings<LocalSettings>.Instance.ShapeColors.Keys, name) >= 0) {
                shape.Color = SerializableSettings<LocalSettings>.Instance.ShapeColors[name];
            } else {
                shape.Color = defaultColor;
            }
        }
    }
}
