/*
 * Plots numeric series into a GDI+ image: callers register curves, vertical and horizontal marker
 * lines at fixed X or Y values, and bitmaps placed in data rectangles, then draw them onto a
 * Graphics, a new Bitmap, a file or a modal form. Draw first measures the legend. ComputeMatrix
 * then turns the combined data extents and the axis point into a scale-and-offset matrix from data
 * to pixels, with Y flipped so larger values sit higher. DrawBackground and the axis helpers use
 * that matrix and GenerateRule's tick lists for the grid, ticks and labels, and curves, markers,
 * bitmaps and the legend are painted over them. Each kind of item lives in parallel lists that
 * must stay index-aligned, and SaveData and LoadData move those lists through a line-based text
 * format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    /// <summary>
    /// Holds the items to plot and the drawing settings; nothing is rendered until Draw or one of
    /// its wrappers runs, so items and Parameters can be changed between calls.
    /// </summary>
    public class GraphProcessor
    {
        /// <summary>
        /// Settings read on every Draw; DefaultParameters gives the values the constructor
        /// installs.
        /// </summary>
        public struct DrawParameters
        {
            /// <summary>
            /// Decimal digits kept when tick labels are rounded for display.
            /// </summary>
            public int AxisPrecision;
            /// <summary>
            /// Decimal digits kept for marker values shown in the legend.
            /// </summary>
            public int ValuesPrecision;
            /// <summary>
            /// Data point where the axes cross; used only when its Validate call returns true,
            /// otherwise GetAxis supplies the origin. Whichever point is used is always folded into
            /// the plotted range.
            /// </summary>
            public Vector2 Axis;
            public Color BackgroundColor;
            public Color AxisColor;
            public Color CaptionColor;
            /// <summary>
            /// Label every this-many ticks: a tick gets a label and a grid line when its index plus
            /// GenerateRule's offset is a multiple of this value; zero makes the integer modulo
            /// throw.
            /// </summary>
            public int AxisXTextStep;
            public int AxisYTextStep;
            /// <summary>
            /// Smallest pixel spacing between neighbouring ticks; GenerateRule divides the pixel
            /// length by it to get the number of tick slots.
            /// </summary>
            public double AxisXMinStep;
            public double AxisYMinStep;
            public Color LinesColor;
            public bool ShowVerticalLines;
            public bool ShowHorisontalLines;
            public bool ShowCaptions;
            /// <summary>
            /// Vertical gap in pixels added after each legend entry.
            /// </summary>
            public double CaptionsInterval;
            /// <summary>
            /// Horizontal room reserved before legend text; the sample line drawn there stops 10
            /// pixels short of the text.
            /// </summary>
            public double CaptionLineLength;
            /// <summary>
            /// Gap in pixels between the plot area and the legend column, added only when a legend
            /// exists.
            /// </summary>
            public double CaptionsGraphInterval;
            /// <summary>
            /// When true the plotted region starts from ManualRegionMin/Max instead of curve
            /// extents; markers, bitmaps and the axis point still widen it.
            /// </summary>
            public bool ManualScale;
            public Vector2 ManualRegionMin;
            public Vector2 ManualRegionMax;

            /// <summary>
            /// Returns a new struct on each read, so changing the result does not alter later
            /// defaults.
            /// </summary>
            public static DrawParameters DefaultParameters
            {
                get
                {
                    return new DrawParameters()
                    {
                        AxisPrecision = 3,
                        ValuesPrecision = 6,
                        Axis = new Vector2(0, 0),
                        BackgroundColor = Color.White,
                        AxisColor = Color.Black,
                        AxisXMinStep = 10,
                        AxisYMinStep = 10,
                        AxisXTextStep = 5,
                        AxisYTextStep = 5,
                        ShowVerticalLines = true,
                        ShowHorisontalLines = true,
                        ShowCaptions = true,
                        LinesColor = Color.FromArgb(220, 220, 220),
                        CaptionsInterval = 10,
                        CaptionLineLength = 50,
                        CaptionColor = Color.Black,
                        CaptionsGraphInterval = 15,
                        ManualScale = false,
                        ManualRegionMin = new Vector2(-10, -10),
                        ManualRegionMax = new Vector2(10, 10)
                    };
                }
            }
        }

        /// <summary>
        /// Positions of vertical marker lines; index-aligned with m_XPens and m_XCaptions.
        /// </summary>
        List<double> m_XValues;
        /// <summary>
        /// Positions of horizontal marker lines; index-aligned with m_YPens and m_YCaptions.
        /// </summary>
        List<double> m_YValues;
        List<string> m_XCaptions;
        List<string> m_YCaptions;
        List<Pen> m_XPens;
        List<Pen> m_YPens;
        /// <summary>
        /// Curves as point arrays in data coordinates; entry i is drawn with m_Pens[i] and listed
        /// with m_Captions[i].
        /// </summary>
        List<Vector2[]> m_Curves;
        /// <summary>
        /// Images to place on the plot; entry i covers the data rectangle in m_BitmapRectangles[i].
        /// </summary>
        List<Bitmap> m_Bitmaps;
        /// <summary>
        /// Each entry holds two corners: (min X, max Y) first, (max X, min Y) second.
        /// </summary>
        List<Vector2[]> m_BitmapRectangles;
        List<Pen> m_Pens;
        List<string> m_Captions;
        /// <summary>
        /// A public field of struct type, so callers change settings by assigning through it
        /// directly, e.g. Parameters.ManualScale = true.
        /// </summary>
        public DrawParameters Parameters;

        public GraphProcessor()
        {
            m_Curves = new List<Vector2[]>();
            m_Pens = new List<Pen>();
            m_Captions = new List<string>();
            m_XValues = new List<double>();
            m_YValues = new List<double>();
            m_XPens = new List<Pen>();
            m_YPens = new List<Pen>();
            m_XCaptions = new List<string>();
            m_YCaptions = new List<string>();
            m_Bitmaps = new List<Bitmap>();
            m_BitmapRectangles = new List<Vector2[]>();
            Parameters = DrawParameters.DefaultParameters;
        }

        /// <summary>
        /// Adds an image stretched over the data rectangle from (minx, miny) to (maxx, maxy); the
        /// rectangle also widens the plotted range.
        /// </summary>
        public void AddData(Bitmap bmp, double minx, double miny, double maxx, double maxy )
        {
            m_Bitmaps.Add(bmp);
            // Max Y goes in the first corner because the transform flips Y: after mapping, the
            // first corner is the pixel top-left, so Draw gets a positive pixel width and height.
            m_BitmapRectangles.Add(new Vector2[] { new Vector2(minx, maxy), new Vector2(maxx, miny) });
        }

        /// <summary>
        /// Spreads the samples evenly from minx to maxx. For 5 samples with minx 0 and maxx 8 the X
        /// values are 0, 2, 4, 6 and 8.
        /// </summary>
        public void AddData(double[] data, double minx, double maxx, Color color, double linewidth, string caption)
        {
            Vector2[] values = new Vector2[data.Length];
            // A single sample would divide by zero in the spacing formula, so it is put at minx;
            // Draw plots no line for a one-point curve.
            if (data.Length == 1)
            {
                values[0] = new Vector2(minx, data[0]);
            }
            else
            {
                for (int i = 0; i < data.Length; i++)
                {
                    values[i] = new Vector2(minx + (maxx - minx) * i / (data.Length - 1), data[i]);
                }
            }
            m_Curves.Add(values);
            // One pen and one caption per curve keep the three curve lists the same length.
            m_Pens.Add(new Pen(color, (float)linewidth));
            m_Captions.Add(caption);
        }
        /// <summary>
        /// Widens the samples to double and reuses the evenly spaced overload.
        /// </summary>
        public void AddData(float[] data, double minx, double maxx, Color color, double linewidth, string caption)
        {
            double[] dd = new double[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                dd[i] = data[i];
            }
            AddData(dd, minx, maxx, color, linewidth, caption);
        }
        /// <summary>
        /// Stores the caller's array itself, so later changes to its elements show up in the next
        /// Draw.
        /// </summary>
        public void AddData(Vector2[] data, Color color, double linewidth, string caption)
        {
            m_Curves.Add(data);
            m_Pens.Add(new Pen(color, (float)linewidth));
            m_Captions.Add(caption);
        }
        /// <summary>
        /// Adds a vertical line at data X = value spanning the full Y range, plus a legend entry
        /// showing the caption and the value.
        /// </summary>
        public void AddXValue(double value, Color color, double linewidth, string caption)
        {
            m_XValues.Add(value);
            m_XPens.Add(new Pen(color, (float)linewidth));
            m_XCaptions.Add(caption);
        }
        /// <summary>
        /// Adds a horizontal line at data Y = value spanning the full X range, plus a legend entry
        /// showing the caption and the value.
        /// </summary>
        public void AddYValue(double value, Color color, double linewidth, string caption)
        {
            m_YValues.Add(value);
            m_YPens.Add(new Pen(color, (float)linewidth));
            m_YCaptions.Add(caption);
        }
        /// <summary>
        /// Uses sample indices as X: n samples map to 0 through n - 1. An empty array gives maxx =
        /// -1 and an empty curve.
        /// </summary>
        public void AddData(double[] data, Color color, double linewidth, string caption)
        {
            AddData(data, 0, data.Length - 1, color, linewidth, caption);
        }
        public void AddData(float[] data, Color color, double linewidth, string caption)
        {
            AddData(data, 0, data.Length - 1, color, linewidth, caption);
        }

        /// <summary>
        /// Empties every item list, bitmaps included; Parameters keep their current values.
        /// </summary>
        public void Clear()
        {
            m_Curves.Clear();
            m_Pens.Clear();
            m_Captions.Clear();
            m_XCaptions.Clear();
            m_YCaptions.Clear();
            m_XPens.Clear();
            m_YPens.Clear();
            m_XValues.Clear();
            m_YValues.Clear();
            m_Bitmaps.Clear();
            m_BitmapRectangles.Clear();
        }

        /// <summary>
        /// Renders into a new bitmap of the given pixel size; the caller owns the result.
        /// </summary>
        public Bitmap GenerateBitmap(int width, int height)
        {
            Bitmap res = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(res);
            Draw(g, width, height);
            return res;
        }

        /// <summary>
        /// Renders and saves in one step, disposing the bitmap afterwards; a missing parent
        /// directory is created first.
        /// </summary>
        public void DrawToFile(string file, int width, int height)
        {
            using (Bitmap res = GenerateBitmap(width, height))
            {
                string directory = Path.GetDirectoryName(file);
                // A bare file name has an empty directory part and is saved relative to the
                // current directory.
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                res.Save(file);
            }
        }


        /// <summary>
        /// Paints into a width by height pixel area: background, grid and axes first, then curves,
        /// markers and bitmaps over them, and the legend last at the right edge.
        /// </summary>
        public void Draw(Graphics g, int width, int height)
        {
            Vector2 captionssize = CaptionSize(g);
            double inteval = 0;
            // A zero legend width means no legend, so no gap is reserved for it.
            if (captionssize.X > 0)
            {
                inteval = captionssize.X + Parameters.CaptionsGraphInterval;
            }

            g.Clear(Parameters.BackgroundColor);

            Vector2 axis;
            double minx, miny, maxx, maxy;
            // Pixel targets: X runs from 1 to 2 pixels short of the legend's left edge, Y from
            // height - 2 at the data minimum up to 1 at the maximum, which flips Y. The outs
            // return the axis label sizes and the final data range; this call throws "Small
            // drawing area" when the space cannot hold the reserved label room.
            Matrix3x3 transform = ComputeMatrix(1, height - 2, width - 2 - inteval, 1, out axis, out minx, out miny, out maxx, out maxy, g);
            DrawBackground(g, transform, width - (int)inteval, height, minx, miny, maxx, maxy, axis);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < m_Curves.Count; i++)
            {
                Vector2[] points = transform.TransformedPoints(m_Curves[i]);
                // DrawLines needs at least two points, so single-point and empty curves are
                // skipped.
                if (points.Length > 1)
                {
                    g.DrawLines(m_Pens[i], Shape2DMath.ToPointFArray(points));
                }
            }
            // Corners of the data range in pixels, giving the ends of the marker lines.
            Vector2 p1 = transform.TransformPoint(new Vector2(minx, miny));
            Vector2 p2 = transform.TransformPoint(new Vector2(maxx, maxy));
            for (int i = 0; i < m_XValues.Count; i++)
            {
                // Only the X part of the mapped point is used; the Y component is ignored.
                Vector2 p = transform.TransformPoint(new Vector2(m_XValues[i], 0));
                g.DrawLine(m_XPens[i], (float)p.X, (float)p1.Y, (float)p.X, (float)p2.Y);
            }
            for (int i = 0; i < m_YValues.Count; i++)
            {
                Vector2 p = transform.TransformPoint(new Vector2(0, m_YValues[i]));
                g.DrawLine(m_YPens[i], (float)p1.X, (float)p.Y, (float)p2.X, (float)p.Y);
            }

            for (int i = 0; i < m_Bitmaps.Count; i++)
            {
                Vector2[] points = transform.TransformedPoints(m_BitmapRectangles[i]);
                // Width and height come from the corner difference; with corners stored as in
                // AddData they are positive.
                g.DrawImage(m_Bitmaps[i], new RectangleF((float)points[0].X, (float)points[0].Y, (float)(points[1].X - points[0].X), (float)(points[1].Y - points[0].Y)));
            }

            // The legend starts its own width in from the right edge, at the top.
            DrawCaptions(g, width - captionssize.X, 0);
        }

        /// <summary>
        /// Builds the data-to-pixel matrix for pixel targets dminx..dmaxx and dminy..dmaxy and
        /// reports the data range and axis label sizes through the out parameters. The range starts
        /// from the curves or the manual region, then grows to take in marker values and bitmap
        /// corners.
        /// </summary>
        private Matrix3x3 ComputeMatrix(double dminx, double dminy, double dmaxx, double dmaxy,
            out Vector2 axisw, out double minX, out double minY, out double maxX, out double maxY, Graphics g)
        {
            // DrawBackground repeats this choice; both must land on the same axis point for axes
            // to line up with the matrix.
            Vector2 axis = Parameters.Axis.Validate() ? Parameters.Axis : GetAxis();

            if (!Parameters.ManualScale)
            {
                // data change matrix
                minX = axis.X;
                // Seeding with the axis point keeps the origin inside the range; with no items the
                // range collapses to that single point.
                minY = axis.Y;
                maxX = axis.X;
                maxY = axis.Y;


                for (int i = 0; i < m_Curves.Count; i++)
                {
                    for (int j = 0; j < m_Curves[i].Length; j++)
                    {
                        minX = Math.Min(minX, m_Curves[i][j].X);
                        minY = Math.Min(minY, m_Curves[i][j].Y);
                        maxX = Math.Max(maxX, m_Curves[i][j].X);
                        maxY = Math.Max(maxY, m_Curves[i][j].Y);
                    }
                }
            }
            else
            {
                minX = Parameters.ManualRegionMin.X;
                minY = Parameters.ManualRegionMin.Y;
                maxX = Parameters.ManualRegionMax.X;
                maxY = Parameters.ManualRegionMax.Y;
            }

            // Markers and bitmaps widen the range even with ManualScale on.
            for (int i = 0; i < m_XValues.Count; i++)
            {
                minX = Math.Min(minX, m_XValues[i]);
                maxX = Math.Max(maxX, m_XValues[i]);
            }
            for (int i = 0; i < m_YValues.Count; i++)
            {
                minY = Math.Min(minY, m_YValues[i]);
                maxY = Math.Max(maxY, m_YValues[i]);
            }

            for (int i = 0; i < m_BitmapRectangles.Count; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    minY = Math.Min(minY, m_BitmapRectangles[i][j].Y);
                    maxY = Math.Max(maxY, m_BitmapRectangles[i][j].Y);
                    minX = Math.Min(minX, m_BitmapRectangles[i][j].X);
                    maxX = Math.Max(maxX, m_BitmapRectangles[i][j].X);

                }
            }

            int temp;
            // Tick list for Y over the pixel height, used here only to measure the widest Y label;
            // temp receives its label offset.
            double[] y = GenerateRule(minY, maxY, Math.Abs(dminy - dmaxy), Parameters.AxisYMinStep, Parameters.AxisYTextStep, out temp);
            // X is the width reserved for Y labels beside the vertical axis, Y the height reserved
            // for X labels below the horizontal axis.
            axisw = new Vector2(
                GetVerticalWidth(g, y, Parameters.AxisPrecision, Parameters.AxisYTextStep, temp),
                GetHorizontalHeight(g));

            // Where gives the axis position as a fraction of the range; in the lower half, up to
            // just over 0.5, the reserved size is negated, which makes FitAxis keep the room
            // between the low pixel end and the axis instead of at the high end.
            if (Where(minX, maxX, axis.X) < 0.50001) axisw.X = -axisw.X;
            if (Where(minY, maxY, axis.Y) < 0.50001) axisw.Y = -axisw.Y;

            Vector2 axisx, axisy;
            // Each call yields (scale, offset) for one dimension.
            axisx = FitAxis(minX, maxX, axis.X, axisw.X, dminx, dmaxx);
            axisy = FitAxis(minY, maxY, axis.Y, axisw.Y, dminy, dmaxy);

            // DrawBackground reads M11/M31 of the result as X scale and offset and M22/M32 as Y
            // scale and offset, so pixel x = x * axisx.X + axisx.Y and likewise for Y.
            return new Matrix3x3(axisx.X, 0, 0, axisy.X, axisx.Y, axisy.Y);
        }

        /// <summary>
        /// Maps a data rectangle straight onto a pixel rectangle with Fit2D, reserving no room for
        /// labels.
        /// </summary>
        private Matrix3x3 FitMatrix(double minX, double minY, double maxX, double maxY,
            double dminx, double dminy, double dmaxx, double dmaxy)
        {
            Vector2 axisx = Fit2D(minX, maxX, dminx, dmaxx);
            Vector2 axisy = Fit2D(minY, maxY, dminy, dmaxy);

            return new Matrix3x3(axisx.X, 0, 0, axisy.X, axisx.Y, axisy.Y);
        }

        /// <summary>
        /// Relative position of x in [min, max]: 0 at min, 1 at max, e.g. min 0, max 10, x 5 gives
        /// 0.5. For an empty range it returns positive or negative infinity for x above or below,
        /// and 0 at min.
        /// </summary>
        private double Where(double min, double max, double x)
        {
            if (min != max) return (x - min) / (max - min);
            else if (x > min) return double.PositiveInfinity;
            else if (x < min) return double.NegativeInfinity;
            else return 0;
        }

        /// <summary>
        /// Solves pixel = c0 * value + c1 so that min maps to dmin and max to dmax. Example: min 0,
        /// max 10, dmin 298, dmax 1 gives c0 = -29.7 and c1 = 298. A zero-width range gets scale 1
        /// and only shifts min onto dmin.
        /// </summary>
        private Vector2 Fit2D(double min, double max, double dmin, double dmax)
        {
            // y = c0*x + c1
            double c0 = (max == min) ? 1 : (dmax - dmin) / (max - min);
            double c1 = dmin - c0 * min;
            return new Vector2(c0, c1);
        }

        /// <summary>
        /// Finds scale and offset for one dimension so the axis sits |width| pixels from one end of
        /// the pixel span, leaving room for labels, while the data still fits; the sign of width
        /// picks the end.
        /// </summary>
        private Vector2 FitAxis(double min, double max, double axis, double width, double dmin, double dmax)
        {
            // Throws when the range is inverted or the pixel span is no larger than the reserved
            // room.
            if (min > max || Math.Abs(dmax - dmin) <= Math.Abs(width)) throw new Exception("Small drawing area");
            // dir is -1 for the flipped Y dimension, where pixel values fall as data rises,
            // turning the overflow tests into one sign check.
            double dir = (dmin > dmax) ? -1 : 1;
            // The axis is always inside the fitted range.
            min = Math.Min(min, axis);
            max = Math.Max(max, axis);
            Vector2 pos;
            
            if (width > 0)
            {

                // Maps min..axis onto the span shortened by width at the dmax end, so the axis
                // lands width pixels before dmax and data beyond the axis must fit in that strip.
                pos = Fit2D(min, axis, dmin, dmax - width * dir);
                if ((max * pos.X + pos.Y - dmax) * dir > 0)// если правый конец за пределами изображения
                {
                    // Fallback fits min..max over the whole span, so the axis is no longer held
                    // away from the end.
                    pos = Fit2D(min, max, dmin, dmax);
                    return pos;
                }
                else
                {
                    return pos;// нет
                }
            }
            else
            {
                // Mirror case: axis..max fills the span shortened at the dmin end, leaving |width|
                // pixels between dmin and the axis.
                Vector2 pos2 = Fit2D(axis, max, dmin - width * dir, dmax);
                if ((min * pos2.X + pos2.Y - dmin) * dir < 0) // если левый конец за пределами изображения
                {
                    pos2 = Fit2D(min, max, dmin, dmax);
                    return pos2;
                }
                else
                    return pos2;//нет
            }
             
            
        }

        /// <summary>
        /// Draws grid lines, both axis lines, ticks and tick labels; width and height are the plot
        /// area without the legend.
        /// </summary>
        private void DrawBackground(Graphics g, Matrix3x3 transform, int width, int height,
            double minx, double miny, double maxx, double maxy, Vector2 axissize)
        {
            // The inverse maps pixel positions back to data so label exclusion bands can be tested
            // against tick values.
            Matrix3x3 inverted = transform.Invert();

            Vector2 axis = (Parameters.Axis.Validate() ? Parameters.Axis : GetAxis()) * transform;
            // A box of the reserved label sizes around the axis crossing, taken back into data; X
            // tick labels whose value lies between the two X parts are not drawn, and the same
            // holds for Y.
            Vector2 blindy = (axis - axissize) * inverted;
            Vector2 blindy2 = (axis + axissize) * inverted;

            int offset;
            // Tick lists use the full plot width and height; the offsets align labelling with
            // multiples of step times the text step.
            double[] xRule = GenerateRule(minx, maxx, width, Parameters.AxisXMinStep, Parameters.AxisXTextStep, out offset);
            int offset2;
            double[] yRule = GenerateRule(miny, maxy, height, Parameters.AxisYMinStep, Parameters.AxisYTextStep, out offset2);

            Pen pen = new Pen(Parameters.LinesColor);
            if (Parameters.ShowHorisontalLines)
            {
                for (int i = 0; i < xRule.Length; i++)
                {
                    // This flag governs the vertical lines placed at labelled X ticks.
                    if ((i + offset) % Parameters.AxisXTextStep == 0)
                    {
                        // vertical axis should be drawn
                        int x = (int)(xRule[i] * transform.M11 + transform.M31);
                        // Pixel X from the matrix scale and offset, truncated to int.
                        g.DrawLine(pen, x, 0, x, height);
                    }
                }
            }

            if (Parameters.ShowVerticalLines)
            {
                for (int i = 0; i < yRule.Length; i++)
                {
                    // draw horisontal axis
                    if ((i + offset2) % Parameters.AxisYTextStep == 0)
                    {
                        int y = (int)(yRule[i] * transform.M22 + transform.M32);
                        g.DrawLine(pen, 0, y, width, y);
                    }
                }
            }

            // DrawXAxis draws the vertical line through the crossing and the X ticks; DrawYAxis
            // draws the horizontal line and the Y ticks.
            DrawXAxis(g, axis, width, height, axissize, minx, maxx, transform.M11, transform.M31,
                blindy.X, blindy2.X, xRule, offset);
            DrawYAxis(g, axis, width, height, axissize, miny, maxy, transform.M22, transform.M32,
                blindy.Y, blindy2.Y, yRule, offset2);
        }

        /// <summary>
        /// Draws the vertical line through point0 and, on the horizontal line at point0.Y, a
        /// 2-pixel tick per value with labels centred 4 pixels below. Labels go only on ticks
        /// chosen by offset and AxisXTextStep and outside the blind band.
        /// </summary>
        private void DrawXAxis(Graphics g, Vector2 point0, int width, int height, Vector2 size,
            double min, double max, double a, double b, double blindmin, double blindmax, double[] values, int offset)
        {
            // A negative reserved size or a flipped dimension returns the band ends reversed, so
            // they are sorted before testing.
            if (blindmin > blindmax)
            {
                double temp = blindmax;
                blindmax = blindmin;
                blindmin = temp;
            }
                
            Pen pen = new Pen(Parameters.AxisColor);
            SolidBrush brush = new SolidBrush(Parameters.AxisColor);
            g.DrawLine(pen, (float)point0.X, 0, (float)point0.X, (float)height);

            for (int i = 0; i < values.Length; i++)
            {
                // a and b are the matrix scale and offset for this dimension.
                int pos = (int)(values[i] * a + b);
                g.DrawLine(pen, pos, (float)point0.Y, pos, (float)point0.Y + 2);

                if ((i + offset) % Parameters.AxisXTextStep == 0)
                {
                    if (values[i] < blindmin || values[i] > blindmax)
                    {
                        string temp = DoubleShortFormat(values[i], Parameters.AxisPrecision);
                        SizeF s = g.MeasureString(temp, SystemFonts.DefaultFont);
                        g.DrawString(temp, SystemFonts.DefaultFont, brush, pos - s.Width / 2, (float)point0.Y + 4);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of DrawXAxis: horizontal line through point0, 2-pixel ticks left of the vertical
        /// line, labels right-aligned 4 pixels left of it and centred on the tick.
        /// </summary>
        private void DrawYAxis(Graphics g, Vector2 point0, int width, int height, Vector2 size,
            double min, double max, double a, double b, double blindmin, double blindmax, double[] values, int offset)
        {
            if (blindmin > blindmax)
            {
                double temp = blindmax;
                blindmax = blindmin;
                blindmin = temp;
            }

            Pen pen = new Pen(Parameters.AxisColor);
            SolidBrush brush = new SolidBrush(Parameters.AxisColor);
            // horizontal axis should be drawn
            g.DrawLine(pen, 0, (float)point0.Y, (float)width, (float)point0.Y);

            for (int i = 0; i < values.Length; i++)
            {
                int pos = (int)(values[i] * a + b);
                g.DrawLine(pen, (float)point0.X, pos, (float)point0.X - 2, pos);

                if ((i + offset) % Parameters.AxisYTextStep == 0)
                {
                    if (values[i] < blindmin || values[i] > blindmax)
                    {
                        string temp = DoubleShortFormat(values[i], Parameters.AxisPrecision);
                        SizeF s = g.MeasureString(temp, SystemFonts.DefaultFont);
                        // The 4-pixel gap matches the 4 pixels GetVerticalWidth adds to each label
                        // width.
                        g.DrawString(temp, SystemFonts.DefaultFont, brush, (float)point0.X - 4 - s.Width, pos - s.Height / 2);
                    }
                }
            }
        }

        /// <summary>
        /// Rounds to precision decimals and formats with the current culture; precision above 15 is
        /// clamped because Math.Round accepts at most 15 digits.
        /// </summary>
        private string DoubleShortFormat(double d, int precision)
        {
            if (precision > 15) precision = 15;
            return Math.Round(d, precision).ToString();
        }

        private double[] GenerateRule(double min, double max, double width, double minstep, int bigstep, out int offset)
        {
            // Chooses a tick step of 1, 2, 5 or 10 times a power of ten that is at least the range
            // divided by the number of minstep-pixel slots. For example, range 0..100 over 400 px
            // with minstep 10 gives 40 slots and an exact step of 2.5, so the step is 5 and the
            // ticks are 0, 5, ..., 100.
            // A zero data range yields a single tick at min.
            if (max == min)
            {
                offset = 0;
                return new double[] { min };
            }
            // Number of minstep-pixel slots that fit; e.g. 400 px with minstep 10 gives 40.
            int count = (int)(width / minstep);
            double exact_step = Math.Abs(max - min) / count;
            // A non-positive step throws here.
            if (exact_step <= 0) throw new Exception("Small drawing area");
            // Power of ten at or below the exact step: for 2.5 this is 1.
            double decimalStep = Math.Floor(Math.Log10(exact_step));
            double small_step = Math.Pow(10, decimalStep);
            double step = small_step;

            // Tries 1, 2, 5, then 10 times that power, keeping the first that is not below the
            // exact step.
            if (step < exact_step) step = small_step * 2;
            if (step < exact_step) step = small_step * 5;
            if (step < exact_step) step = small_step * 10;

            // First tick is the smallest multiple of step at or above min; the last is the largest
            // at or below max.
            double realMin = Math.Ceiling(min / step) * step;
            int ofset = (int)Math.Ceiling(min / step);
            // offset is the first tick's multiple index modulo bigstep, made non-negative, so (i +
            // offset) % bigstep == 0 picks ticks at multiples of step * bigstep. Example: min -12,
            // step 5, bigstep 5: index -2 gives offset 3, ticks are -10, -5, 0, ..., and i = 2
            // (value 0) is labelled.
            offset = ofset % bigstep;
            if (offset < 0) offset = offset + bigstep;


            double realMax = Math.Floor(max / step) * step;

            List<double> resp = new List<double>();
            for (double d = realMin; d <= realMax; d += step)
            {
                resp.Add(d);
            }
            return resp.ToArray();
        }

        /// <summary>
        /// Measures the legend: width is the widest non-empty text plus CaptionLineLength, height
        /// the sum of text heights plus CaptionsInterval per text; both are zero when captions are
        /// off or every text is empty.
        /// </summary>
        private Vector2 CaptionSize(Graphics g)
        {
            Vector2 result = new Vector2(0, 0);
            if (!Parameters.ShowCaptions) return result;
            
            // Curve, X and Y captions plus the formatted marker values are all measured, so the
            // width covers every text DrawCaptions writes.
            List<string> captions = m_Captions.Concat(m_XCaptions).Concat(m_YCaptions).ToList();
            double[] vals = m_XValues.Concat(m_YValues).ToArray();
            for (int i = 0; i < vals.Length; i++)
            {
                captions.Add(DoubleShortFormat(vals[i], Parameters.ValuesPrecision));
            }

            for (int i = 0; i < captions.Count; i++)
            {
                if (captions[i] != "")
                {
                    SizeF size = g.MeasureString(captions[i], SystemFonts.DefaultFont);
                    result.Y += size.Height + Parameters.CaptionsInterval;
                    if (result.X < size.Width) result.X = size.Width;
                }
            }
            if (result.X > 0)
            {
                result.X += Parameters.CaptionLineLength;
            }
            return result;
        }

        /// <summary>
        /// Writes the legend from (x, y) downward: each entry is a short sample line in the item's
        /// pen followed by its text. Curves with empty captions are left out; marker entries always
        /// appear, with a caption row when non-empty and the formatted value below it.
        /// </summary>
        private void DrawCaptions(Graphics g, double x, double y)
        {
            if (!Parameters.ShowCaptions) return;

            double posY = 0;

            SolidBrush brush = new SolidBrush(Parameters.CaptionColor);
            for (int i = 0; i < m_Captions.Count; i++)
            {
                if (m_Captions[i] != "")
                {
                    SizeF size = g.MeasureString(m_Captions[i], SystemFonts.DefaultFont);
                    // The sample line runs at the text's mid-height and stops 10 pixels before the
                    // text starts.
                    g.DrawLine(m_Pens[i], (float)x, (float)(y + posY + size.Height / 2), (float)(x + Parameters.CaptionLineLength - 10), (float)(y + posY + +size.Height / 2));
                    g.DrawString(m_Captions[i], SystemFonts.DefaultFont, brush, (float)(x + Parameters.CaptionLineLength), (float)(y + posY));
                    posY += Parameters.CaptionsInterval + size.Height;
                }
            }
            for (int i = 0; i < m_XCaptions.Count; i++)
            {
                // The sample line comes before the empty-caption check, so a marker with no
                // caption still shows its line beside its value.
                SizeF size = g.MeasureString(m_XCaptions[i], SystemFonts.DefaultFont);
                g.DrawLine(m_XPens[i], (float)x, (float)(y + posY + size.Height / 2), (float)(x + Parameters.CaptionLineLength - 10), (float)(y + posY + +size.Height / 2));
                if (m_XCaptions[i] != "")
                {
                    g.DrawString(m_XCaptions[i], SystemFonts.DefaultFont, brush, (float)(x + Parameters.CaptionLineLength), (float)(y + posY));
                    posY += size.Height;
                }
                // The value sits under the caption, or on the same row when the caption is empty.
                g.DrawString(DoubleShortFormat(m_XValues[i], Parameters.ValuesPrecision), SystemFonts.DefaultFont, brush, (float)(x + Parameters.CaptionLineLength), (float)(y + posY));
                posY += Parameters.CaptionsInterval + size.Height;
            }
            for (int i = 0; i < m_YCaptions.Count; i++)
            {
                SizeF size = g.MeasureString(m_YCaptions[i], SystemFonts.DefaultFont);
                g.DrawLine(m_YPens[i], (float)x, (float)(y + posY + size.Height / 2), (float)(x + Parameters.CaptionLineLength - 10), (float)(y + posY + +size.Height / 2));
                if (m_YCaptions[i] != "")
                {
                    g.DrawString(m_YCaptions[i], SystemFonts.DefaultFont, brush, (float)(x + Parameters.CaptionLineLength), (float)(y + posY));
                    posY += size.Height;
                }
                g.DrawString(DoubleShortFormat(m_YValues[i], Parameters.ValuesPrecision), SystemFonts.DefaultFont, brush, (float)(x + Parameters.CaptionLineLength), (float)(y + posY));
                posY += Parameters.CaptionsInterval + size.Height;
            }
                
        }

        /// <summary>
        /// Height reserved under the horizontal axis for X labels: one text line plus the 4-pixel
        /// gap DrawXAxis leaves.
        /// </summary>
        private double GetHorizontalHeight(Graphics g)
        {
            return 4 + g.MeasureString("0", SystemFonts.DefaultFont).Height;
        }

        /// <summary>
        /// Widest label among ticks that get labels, by the same offset and bigstep rule as
        /// DrawYAxis, plus 4 pixels; 0 when no tick is labelled.
        /// </summary>
        private double GetVerticalWidth(Graphics g, double[] values, int precision, int bigstep, int offset)
        {
            double maxWidth = 0;
            for (int i = 0; i < values.Length; i++)
            {
                if ((i + offset) % bigstep == 0)
                {
                    double temp = g.MeasureString(DoubleShortFormat(values[i], Parameters.AxisPrecision), SystemFonts.DefaultFont).Width + 4;
                    if (temp > maxWidth) maxWidth = temp;
                }
            }
            return maxWidth;
        }

        /// <summary>
        /// Axis crossing at the origin, used when Parameters.Axis does not pass Validate.
        /// </summary>
        private Vector2 GetAxis()
        {
            return new Vector2(0, 0);
        }

        /// <summary>
        /// Writes markers and curves as text in the invariant culture with 5 significant digits
        /// (G5), so reloaded values can be rounded; bitmaps and Parameters are not written. Order:
        /// X values on one line, one caption line and one "argb width" pen line per X value, the
        /// same three sections for Y, then the curve count, one line of x y pairs per curve, one
        /// caption line per curve and one pen line per curve.
        /// </summary>
        public void SaveData(string path)
        {
            StreamWriter file = File.CreateText(path);
            CultureInfo ci = CultureInfo.InvariantCulture;

            // Each value is followed by a space, so the line ends with one; LoadData depends on
            // the trailing empty token this creates.
            foreach (double x in m_XValues)
            {
                file.Write(x.ToString("G5", ci) + " ");
            }
            file.WriteLine();
            foreach (string x in m_XCaptions)
            {
                file.WriteLine(x);
            }
            foreach (Pen x in m_XPens)
            {
                file.WriteLine(x.Color.ToArgb().ToString() + " " + x.Width.ToString("G5", ci));
            }

            foreach (double x in m_YValues)
            {
                file.Write(x.ToString("G5", ci) + " ");
            }
            file.WriteLine();
            foreach (string x in m_YCaptions)
            {
                file.WriteLine(x);
            }
            foreach (Pen x in m_YPens)
            {
                file.WriteLine(x.Color.ToArgb().ToString() + " " + x.Width.ToString("G5", ci));
            }

            file.WriteLine(m_Curves.Count);
            foreach (Vector2[] d in m_Curves)
            {
                foreach (Vector2 p in d)
                {
                    file.Write(p.X.ToString("G5", ci) + " " + p.Y.ToString("G5", ci) + " ");
                }
                file.WriteLine();
            }
            foreach (string x in m_Captions)
            {
                file.WriteLine(x);
            }
            foreach (Pen x in m_Pens)
            {
                file.WriteLine(x.Color.ToArgb().ToString() + " " + x.Width.ToString("G5", ci));
            }
            file.Close();
        }

        /// <summary>
        /// Replaces markers and curves with a file in SaveData's layout; bitmaps and Parameters
        /// stay as they were. Each list is cleared only when its section is reached, so a failure
        /// part-way leaves earlier sections replaced and later ones untouched.
        /// </summary>
        public void LoadData(string path)
        {
            // Opening happens before the try, so a missing file throws the reader's own exception
            // rather than the format error.
            StreamReader file = new StreamReader(path);
            char[] separator = { ' ' };
            CultureInfo ci = CultureInfo.InvariantCulture;
            try
            {
                // At end of file ReadLine returns null and Split throws, which ends in the format
                // error below.
                String[] tokens = file.ReadLine().Split(separator);
                m_XValues.Clear();
                // Skipping the last token drops the empty string after the trailing space: "1 2 "
                // splits into "1", "2" and "", giving two values.
                for (int i = 0; i < tokens.Length - 1; i++)
                {
                    // Values are parsed as float and widened, so precision beyond single is lost.
                    m_XValues.Add(float.Parse(tokens[i], ci));
                }

                m_XCaptions.Clear();
                // The caption and pen counts come from the number of values just read.
                for (int i = 0; i < m_XValues.Count; i++)
                {
                    m_XCaptions.Add(file.ReadLine());
                }

                m_XPens.Clear();
                for (int i = 0; i < m_XValues.Count; i++)
                {
                    tokens = file.ReadLine().Split(separator);
                    // The colour integer is parsed with the current culture, the width with the
                    // invariant culture.
                    m_XPens.Add(new Pen(Color.FromArgb(int.Parse(tokens[0])), float.Parse(tokens[1], ci)));
                }

                tokens = file.ReadLine().Split(separator);
                m_YValues.Clear();
                for (int i = 0; i < tokens.Length - 1; i++)
                {
                    m_YValues.Add(float.Parse(tokens[i], ci));
                }

                m_YCaptions.Clear();
                for (int i = 0; i < m_YValues.Count; i++)
                {
                    m_YCaptions.Add(file.ReadLine());
                }

                m_YPens.Clear();
                for (int i = 0; i < m_YValues.Count; i++)
                {
                    tokens = file.ReadLine().Split(separator);
                    m_YPens.Add(new Pen(Color.FromArgb(int.Parse(tokens[0])), float.Parse(tokens[1], ci)));
                }

                int count = int.Parse(file.ReadLine());
                m_Curves.Clear();
                for (int i = 0; i < count; i++)
                {
                    tokens = file.ReadLine().Split(separator);
                    // Integer division drops the trailing empty token: "1 2 3 4 " has five tokens
                    // and yields two points.
                    Vector2[] temp = new Vector2[tokens.Length / 2];
                    for (int j = 0; j < temp.Length; j++)
                    {
                        temp[j] = new Vector2(
                            double.Parse(tokens[j * 2], ci),
                            double.Parse(tokens[j * 2 + 1], ci));
                    }
                    m_Curves.Add(temp);
                }

                m_Captions.Clear();
                for (int i = 0; i < m_Curves.Count; i++)
                {
                    m_Captions.Add(file.ReadLine());
                }

                m_Pens.Clear();
                for (int i = 0; i < m_Curves.Count; i++)
                {
                    tokens = file.ReadLine().Split(separator);
                    m_Pens.Add(new Pen(Color.FromArgb(int.Parse(tokens[0])), float.Parse(tokens[1], ci)));
                }
            }
            catch
            {
                // Any read or parse error inside the try is rethrown as this one generic
                // exception.
                throw new Exception("Wrong file format");
            }
            finally
            {
                // The reader is closed on success and on failure.
                file.Close();
            }
        }

        /// <summary>
        /// Appends another processor's markers and curves after this one's, keeping each parallel
        /// list aligned; bitmaps are not merged. Pens and curve arrays are shared with the other
        /// instance rather than copied.
        /// </summary>
        public void AddData(GraphProcessor data)
        {
            // Concat followed by ToList builds new lists instead of growing the old ones in place.
            m_XValues = m_XValues.Concat(data.m_XValues).ToList();
            m_YValues = m_YValues.Concat(data.m_YValues).ToList();
            m_XCaptions = m_XCaptions.Concat(data.m_XCaptions).ToList();
            m_YCaptions = m_YCaptions.Concat(data.m_YCaptions).ToList();
            m_XPens = m_XPens.Concat(data.m_XPens).ToList();
            m_YPens = m_YPens.Concat(data.m_YPens).ToList();
            m_Curves = m_Curves.Concat(data.m_Curves).ToList();
            m_Pens = m_Pens.Concat(data.m_Pens).ToList();
            m_Captions = m_Captions.Concat(data.m_Captions).ToList();

        }

        /// <summary>
        /// Loads the file into a temporary processor and appends it, so unlike LoadData the
        /// existing items are kept.
        /// </summary>
        public void AddData(string path)
        {
            GraphProcessor data = new GraphProcessor();
            data.LoadData(path);
            AddData(data);
        }

        /// <summary>
        /// Opens GraphProcessorForm modally for this instance and returns once it closes.
        /// </summary>
        public void ShowDialog(int width, int height)
        {
            GraphProcessorForm f = new GraphProcessorForm(this, width, height);
            f.ShowDialog();
        }
    }
}
