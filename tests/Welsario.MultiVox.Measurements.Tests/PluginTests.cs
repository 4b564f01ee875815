/*
 * Loads each measurement that ExtendedMeasurements lists by its assembly and type name, creates
 * it, and checks that it has a name and an icon.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.ExtendedMeasurements;

namespace Welsario.MultiVox.Measurements.Tests
{
    [TestFixture, RequiresSTA]
    public class PluginTests
    {
        [Test]
        public void SettingsNameLoadablePluginMeasurements()
        {
            foreach (ExtendedMeasurements.Measurement m in new ExtendedMeasurements().Measurements)
            {
                // GetType gives null for an unknown name, so the assertion message names the type
                // that was not found.
                Type type = Assembly.Load(m.AssemblyName).GetType(m.TypeName);
                Assert.IsNotNull(type, m.TypeName);
                var measurement = (IPluggableMeasurement)Activator.CreateInstance(type);
                Assert.IsNotEmpty(measurement.Name, m.TypeName);
                Assert.IsNotNull(measurement.Icon, m.TypeName);
            }
        }
    }
}
