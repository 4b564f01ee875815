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
                Type type = Assembly.Load(m.AssemblyName).GetType(m.TypeName);
                Assert.IsNotNull(type, m.TypeName);
                var measurement = (IPluggableMeasurement)Activator.CreateInstance(type);
                Assert.IsNotEmpty(measurement.Name, m.TypeName);
                Assert.IsNotNull(measurement.Icon, m.TypeName);
            }
        }

        /// <summary>
        /// Starts each measurement in one window at a fixed point, as the measurements panel does
        /// </summary>
        class Controller : IMeasureController
        {
            public IMeasureHandlerWnd CurrentWindow { get; set; }
            public WaitCallback RepeatCallDelegate { get; set; }
            public void PerformMouseDown(object sender, MouseEventArgs args) { }
            public void StartMeasure(IMeasurement measurement) { measurement.Start(CurrentWindow, Start); }
            public IEditShapeMeasurement StartEdit(IMeasureHandlerWnd window, Shape shape) { return null; }
            public Point Start;
        }

        [Test]
        public void TwoLineAngleFromTwoDrawnLines()
        {
            MeasureWindowTests.InWindow(wnd =>
            {
                var controller = new Controller { CurrentWindow = wnd, Start = new Point(50, 50) };
                new Angle2Lines().StartMeasurement(controller);
                MeasureWindowTests.Mouse(wnd, "Move", 150, 50);
                MeasureWindowTests.Mouse(wnd, "Up", 150, 50);
                controller.Start = new Point(100, 0);
                Application.DoEvents();
                MeasureWindowTests.Mouse(wnd, "Move", 150, 50);
                MeasureWindowTests.Mouse(wnd, "Up", 150, 50);
                Application.DoEvents();

                var shape = (Angle2LinesShape)wnd.ShapeCollection[0];
                Assert.AreEqual(1, wnd.ShapeCollection.Count);
                Assert.AreEqual(4, shape.Vertices.Count);
                Assert.AreEqual(45.0, shape.AngleValue * 180 / System.Math.PI, 1e-3);
            });
        }
    }
}
