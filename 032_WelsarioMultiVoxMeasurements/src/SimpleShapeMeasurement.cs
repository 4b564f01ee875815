/*
 * Drives the interactive drawing of one overlay shape of type T in an image window. Start
 * subscribes to the window's mouse and key events, converts the click from client to metric
 * coordinates, places the first point, adds the shape to the window's collection and raises
 * StatusChanged with ShapeCreation. While that status holds, mouse moves drag the floating end
 * point through DragNextPoint, mouse-ups commit points through PutPoint, and Backspace takes back
 * the last committed vertex. A double-click, or a shape-specific point count, calls Finish. Every
 * handler reads Window, so Start must run before any of them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.Measurements
{
    public partial class SimpleShapeMeasurement<T> : ISimpleMeasurement, IMeasurement where T: Shape
    {

        public object Tag { get; set; }

        public IMeasureHandlerWnd Window { get; private set; }

        private readonly bool calcE;

        private readonly bool calcD;

        private bool finishInProcess;
        

        public IMeasureController Controller { get; set; }

        /// <summary>
        /// Created once per measurement through T's parameterless constructor, so T must have one;
        /// Shapes wraps this single instance.
        /// </summary>
        private readonly Shape Shape;

        public SimpleShapeMeasurement()
        {
            Shape = (T)Activator.CreateInstance(typeof(T));
        }
        /// <summary>
        /// calcE and calcD are only stored; the parameterless constructor leaves both false.
        /// </summary>
        public SimpleShapeMeasurement(bool calcE, bool calcD)
        {
            this.calcE = calcE;
            this.calcD = calcD;
            Shape = (T)Activator.CreateInstance(typeof(T));
        }

        public event EventHandler<MeasureStatusChangedArgs> StatusChanged;

        private MeasureStatus status=MeasureStatus.None;
        public MeasureStatus Status
        {
            get
            {
                return status;
            }
        }

        public Shape[] Shapes
        {
            get { return new Shape[] { Shape }; }
        }


        public void Start(IMeasureHandlerWnd window, Point client_point)
        {
            // Color is applied before the shape is shown: OverwriteColor if set, else a saved
            // color.
            SetShapeColor((T)Shape, overwriteColor);
            
            Window = window;
            Window.MouseMove += window_MouseMove;
            Window.MouseUp += window_MouseUp;
            Window.KeyDown += Window_KeyDown;
            Window.MouseDoubleClick += Window_MouseDoubleClick;

            // Mouse coordinates are client pixels; TransformClientMetric maps them in place into
            // the metric space the shape is stored in.
            var pfa = new PointF[] { client_point };
            window.TransformClientMetric.TransformPoints(pfa);
            PutFirstPoint(pfa[0]);

            // The Contains check keeps a shape already in the collection from being added twice.
            if (!window.ShapeCollection.Contains(Shape))
            {
                window.ShapeCollection.Add(Shape);
            }

            // Status is set before raising the event, so subscribers reading Status see
            // ShapeCreation.
            status=MeasureStatus.ShapeCreation;
            if (StatusChanged != null)
                StatusChanged(this, new MeasureStatusChangedArgs(status, window, Shape));
        }

        

        /// <summary>
        /// A shape without results counts as showing them, and setting the value does nothing for
        /// it.
        /// </summary>
        public bool ShapeShowResults
        {
            get { return !(Shape is IShapeWithResult) || ((IShapeWithResult)Shape).ShowResult; }
            set
            {
                if (Shape is IShapeWithResult)
                    ((IShapeWithResult)Shape).ShowResult = value;
            }
        }

        
        private Color? overwriteColor = null;
        public Color? OverwriteColor
        {
            get
            {
                return overwriteColor;
            }
            set
            {
                overwriteColor = value;
            }
        }

        /// <summary>
        /// Lookup order is the explicit color, then AppSettings (an ARGB int keyed by the shape's
        /// full type name), then LocalSettings; if no key matches, the shape keeps its current
        /// color.
        /// </summary>
        public static void SetShapeColor(T shape, Color? overwriteColor)
        {
            if (overwriteColor.HasValue)
            {
                shape.Color = (Color)overwriteColor;
                return;
            }

            string shapeColorName = shape.GetType().ToString();
            if (SerializableSettings<AppSettings>.Instance.AppShapeColors.Keys.Contains(shapeColorName))
            {
                shape.Color = Color.FromArgb(SerializableSettings<AppSettings>.Instance.AppShapeColors[shapeColorName]);
            }
            else
            {
                if (Array.IndexOf(SerializableSettings<LocalSettings>.Instance.ShapeColors.Keys, shapeColorName) >= 0)
                    shape.Color = SerializableSettings<LocalSettings>.Instance.ShapeColors[shapeColorName];
            }
        }
        private void Window_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Finish();
        }
        /// <summary>
        /// [A, B, cursor] becomes [A, B], and B then follows the cursor, giving [A, cursor]. Count
        /// &gt; 2 keeps the start point and the floating point.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (Status != MeasureStatus.ShapeCreation)
                return;

            // KeyEventArgs has no location, so the cursor is read from the screen and converted to
            // client and then metric coordinates.
            var pfa = new PointF[] { Window.PointToClient(System.Windows.Forms.Cursor.Position) };
            Window.TransformClientMetric.TransformPoints(pfa);

            if (e.KeyCode == Keys.Back && Shape is VertexList)
            {
                VertexList vl = (VertexList)Shape;
                if (vl.Vertices.Count > 2)
                {
                    vl.Vertices.RemoveAt(vl.Vertices.Count - 1);
                    DragNextPoint(pfa[0]);
                }
            }
        }

        /// <summary>
        /// A VertexList gets the point twice: the first copy is fixed, and the second is the
        /// floating end that DragNextPoint keeps overwriting. A RectangleArea keeps firstPoint as
        /// its fixed corner, and a Line gets its Begin.
        /// </summary>
        private void PutFirstPoint(PointF pointF)
        {
            if (Shape is VertexList)
            {
                VertexList vl = (VertexList)Shape;
                vl.Vertices.Add(pointF);
                vl.Vertices.Add(pointF);
            }

            if (Shape is RectangleArea)
            {
                ((RectangleArea)Shape).Rectangle = new RectangleF(pointF, new SizeF(0, 0));
                firstPoint = pointF;
            }
            if (Shape is Line)
            {
                ((Line)Shape).Begin = pointF;
            }
            DragNextPoint(pointF);
        }

        private PointF firstPoint;
        /// <summary>
        /// Moves the floating end to pointF and repaints. It overwrites the last vertex of a
        /// VertexList, the End of a Line, or rebuilds a RectangleArea from firstPoint to pointF.
        /// </summary>
        private void DragNextPoint(PointF pointF)
        {
            if (Shape is VertexList)
            {
                VertexList vl = (VertexList)Shape;
                vl.Vertices[vl.Vertices.Count - 1] = pointF;

                Window.Cursor = ShapeEditMeasurement.CrossCursor;
            }

            if (Shape is RectangleArea)
            {
                var area = (RectangleArea)Shape;

                var p1 = firstPoint;
                var p2 = pointF;

                // Width and height are measured in the rectangle's unrotated frame. The corners
                // are then taken to client pixels, and if they round to the same column or row the
                // previous rectangle is kept.
                if (p1 != p2)
                {
                    var p = new PointF[] { p1, p2 };
                    area.RotationInverted.TransformPoints(p);

                    float width = p[1].X - p[0].X;
                    float height = p[1].Y - p[0].Y;

                    p = new PointF[] { p1, p2 };
                    Window.TransformMetricClient.TransformPoints(p);

                    // проверить что после перевода в клиентские кординаты размеры инвертированной таблицы не обратится в ноль
                    if (System.Math.Round(p[0].X, 0) == System.Math.Round(p[1].X, 0) || System.Math.Round(p[0].Y, 0) == System.Math.Round(p[1].Y, 0))
                        return;

                    p1 = p[0];
                    p2 = p[1];

                    // The horizontal client component, mapped back into metric space, gives the
                    // angle, so the rectangle's edge stays aligned with the screen's horizontal
                    // axis.
                    Vector a = Vector.Subtract(p2, p1);
                    Vector b = new Vector(a.X, 0);
                    Vector c = new Vector(0, a.Y);

                    b.Transform(Window.TransformClientMetric);
                    c.Transform(Window.TransformClientMetric);

                    p = new PointF[] { p1 };
                    Window.TransformClientMetric.TransformPoints(p);
                    // Angle is set first so that RotationInverted un-rotates the origin with the
                    // new angle.
                    area.Angle = (float)(b.Angle * 180 / System.Math.PI);
                    area.RotationInverted.TransformPoints(p);

                    // A negative extent moves the origin: x 50 with width -10 becomes x 40 with
                    // width 10.
                    if (width < 0)
                    {
                        p[0] = new PointF(p[0].X + width, p[0].Y);
                        width *= -1;
                    }
                    if (height < 0)
                    {
                        p[0] = new PointF(p[0].X, p[0].Y + height);
                        height *= -1;
                    }

                    area.Rectangle = new RectangleF(p[0].X, p[0].Y, width, height);
                }
            }

            if (Shape is Line)
            {
                ((Line)Shape).End = pointF;
                Window.Cursor = ShapeEditMeasurement.CrossCursor;
            }

            Shape.PerformShapeChanged();
            Window.UpdateWindowOverlays();
        }

        /// <summary>
        /// A Dot finishes on its first click. A VertexList appends a new floating point, which
        /// commits the previous last vertex. A RectangleArea or a Line finishes on this first
        /// mouse-up. Other shapes only repaint.
        /// </summary>
        private void PutPoint(PointF pointF)
        {
            if (Shape is Dot)
            {
                ((Dot)Shape).Position = pointF;
                Finish();
                return;
            }
            if (Shape is VertexList)
            {
                VertexList vl = (VertexList)Shape;
                vl.Vertices.Add(pointF);

                // If the first point was committed without moving, the two leading vertices
                // coincide and one is dropped; for example [P, P, P] becomes [P, P].
                if (vl.Vertices.Count >= 3 && vl.Vertices[0] == vl.Vertices[1])
                {
                    vl.Vertices.RemoveAt(0);
                }

                Shape.PerformShapeChanged();

                // Four vertices means three committed points plus the floating one.
                if (Shape is Angle && vl.Vertices.Count == 4)
                {
                    Finish();
                    return;
                }
            }
            if (Shape is RectangleArea)
            {
                Finish();
            }
            else if (Shape is Line)
            {
                ((Line)Shape).End = pointF;
                Finish();
            }
            else if (Window != null)
            {
                Window.UpdateWindowOverlays();
            }
        }
        private void window_MouseUp(object sender, MouseEventArgs e)
        {
            if (status == MeasureStatus.ShapeCreation)
            {
                var pfa = new PointF[] { e.Location };
                Window.TransformClientMetric.TransformPoints(pfa);

                PutPoint(pfa[0]);
            }
        }

        private void window_MouseMove(object sender, MouseEventArgs e)
        {
            if (status == MeasureStatus.ShapeCreation)
            {
                var pfa = new PointF[] { e.Location };
                Window.TransformClientMetric.TransformPoints(pfa);

                DragNextPoint(pfa[0]);
            }
        }
    }

}
