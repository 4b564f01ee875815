using System;
using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.Measurements
{
    // Written for the build: the first commit's SimpleShapeMeasurement.cs declares the class partial and
    // calls Finish, which it does not hold.
    public partial class SimpleShapeMeasurement<T>
    {
        /// <summary>
        /// Ends the drawing: listeners get Complete (they may set Cancel) and then Finished; a cancelled
        /// or empty shape is taken out of the window and Removed is reported. Finish before Start reports
        /// Canceled. Repeated calls, also from inside the listeners, do nothing.
        /// </summary>
        public void Finish()
        {
            if (finishInProcess || status == MeasureStatus.Finished || status == MeasureStatus.Canceled)
                return;
            finishInProcess = true;
            try
            {
                if (Window == null || status != MeasureStatus.ShapeCreation)
                {
                    status = MeasureStatus.Canceled;
                    if (StatusChanged != null)
                        StatusChanged(this, new MeasureStatusChangedArgs(status, Window, Shape));
                    return;
                }

                Window.MouseMove -= window_MouseMove;
                Window.MouseUp -= window_MouseUp;
                Window.KeyDown -= Window_KeyDown;
                Window.MouseDoubleClick -= Window_MouseDoubleClick;

                // The last vertex only follows the cursor; a double click leaves one more copy of
                // the point before it.
                if (Shape is VertexList)
                {
                    VertexList vl = (VertexList)Shape;
                    if (vl.Vertices.Count > 1)
                        vl.Vertices.RemoveAt(vl.Vertices.Count - 1);
                    if (vl.Vertices.Count > 1 && vl.Vertices[vl.Vertices.Count - 1] == vl.Vertices[vl.Vertices.Count - 2])
                        vl.Vertices.RemoveAt(vl.Vertices.Count - 1);
                }

                Shape.Complete = true;
                if ((calcE || calcD) && Window.Frame != null)
                    Shape.StatInfo = StatInfoCalc.CalcStatInfo(Window.Frame, Shape, calcE, calcD);
                Shape.PerformShapeChanged();

                status = MeasureStatus.Complete;
                var args = new MeasureStatusChangedArgs(status, Window, Shape);
                if (StatusChanged != null)
                    StatusChanged(this, args);

                bool remove = args.Cancel || ShapeEditMeasurement.IsEmpty(Shape);
                if (remove)
                    Window.ShapeCollection.Remove(Shape);

                status = MeasureStatus.Finished;
                var finished = new MeasureStatusChangedArgs(status, Window, Shape);
                finished.UseAutoStartMeasureFlag = args.UseAutoStartMeasureFlag;
                if (StatusChanged != null)
                    StatusChanged(this, finished);

                if (remove && StatusChanged != null)
                    StatusChanged(this, new MeasureStatusChangedArgs(MeasureStatus.Removed, Window, Shape));

                Window.UpdateWindowOverlays();
                if (Window.Frame != null)
                    Window.Frame.PerformMeasurementsChanged(EventArgs.Empty);
            }
            finally
            {
                finishInProcess = false;
            }
        }
    }
}
