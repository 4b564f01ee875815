/*
 * Places one text box at a click and lets the user type into it. Start positions the box at the
 * click converted to metric coordinates, applies the saved color and the default font, adds the
 * box to the window and raises ShapeCreation. A mouse-up then opens the text editor on the window,
 * and the next mouse-down calls Finish. Finish unhooks both handlers, notifies the frame, marks
 * the box complete and raises Complete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Measurements.Properties;
using TextBox = Welsario.Imaging.Overlay.TextBox;

namespace Welsario.MultiVox.Measurements
{
    public class TextBoxMeasurement : IMeasurement
    {
        private TextBox TextBox = new TextBox();

        public event EventHandler<MeasureStatusChangedArgs> StatusChanged;

        private IMeasureHandlerWnd Window;
        private MeasureStatus status=MeasureStatus.None;
        private PointF firstPoint;

        public MeasureStatus Status
        {
            get
            {
                return status;
            }
        }

        public Shape[] Shapes
        {
            get { return new Shape[] { TextBox }; }
        }

        public void Start(IMeasureHandlerWnd window, Point point)
        {
            Window = window;
            Window.MouseUp += Window_MouseUp;
            Window.MouseDown += Window_MouseDown;
            
            var pfa = new PointF[] { point };
            Window.TransformClientMetric.TransformPoints(pfa);
            firstPoint = point;
            SimpleShapeMeasurement<TextBox>.SetShapeColor(TextBox, null);

            // This default can be replaced through TextBoxEditMeasurement's make-default command.
            TextBox.Font = Properties.Settings.Default.TextBoxFont;
            TextBox.Location = pfa[0];

            window.ShapeCollection.Add(TextBox);
            
            status=MeasureStatus.ShapeCreation;
            if (StatusChanged != null)
                StatusChanged(this, new MeasureStatusChangedArgs(status, window, TextBox));
        }

        private void Window_MouseDown(object sender, MouseEventArgs e)
        {
            Finish();
        }
        private void Window_MouseUp(object sender, MouseEventArgs e)
        {
            TextBox.EditText((Control)Window, Window.TransformMetricClient);
        }

        /// <summary>
        /// With no window (never started, or already finished) this only reports None.
        /// </summary>
        public void Finish()
        {
            if (Window == null)
            {
                status=MeasureStatus.None;
                if (StatusChanged != null)
                    StatusChanged(this, new MeasureStatusChangedArgs(status, Window, TextBox));
                return;
            }

            Window.Focus();
            Window.MouseDown -= Window_MouseDown;
            Window.MouseUp -= Window_MouseUp;
            // The frame is notified before StatusChanged is raised.
            Window.Frame.PerformMeasurementsChanged(EventArgs.Empty);
            TextBox.Complete = true;
            if (TextBox.Complete)
            {
                status=MeasureStatus.Complete;
                if (StatusChanged != null)
                    StatusChanged(this, new MeasureStatusChangedArgs(status, Window, TextBox));
            }
            else
            {
                status=MeasureStatus.None;
                if (StatusChanged != null)
                    StatusChanged(this, new MeasureStatusChangedArgs(status, Window, TextBox));
                Window.ShapeCollection.Remove(TextBox);
            }
            // Clearing Window sends a repeated call to the early branch.
            Window = null;
        }
    }
}
