/*
 * Lays out and draws result labels for the shapes in a collection. The constructor collects labels
 * from complete shapes whose results are visible. FitBounds first pushes each label inside a
 * bounds rectangle, then moves overlapping pairs apart vertically. Draw paints each label in black
 * one pixel down and right, then over it in its shape's brush. The font comes from the custom
 * properties when a family is set, otherwise from the user settings.
 */
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using System.Collections.Generic;
using System.Drawing;

namespace Welsario.MultiVox.Measurements
{
    public class ShapeResultDrawing
    {
        private List<ShapeResult> m_Results = new List<ShapeResult>();
        /// <summary>
        /// Maps each label back to its owning shape so Draw can use that shape's brush.
        /// </summary>
        private Dictionary<ShapeResult, Shape> m_Shapes = new Dictionary<ShapeResult, Shape>();
        public ShapeResultDrawing(ShapeCollection collection, Matrix2D transformMetricClient)
        {
            if (collection.Count > 0)
            {
                foreach (Shape shape in collection)
                {
                    if (shape.ShowResult && shape.Complete)
                    {
                        IShapeWithResult obj = shape as IShapeWithResult;
                        // Both the shape's ShowResult and the result interface's ShowResult must
                        // be true; labels are created at scale 1.
                        if (obj != null && obj.ShowResult)
                        {
                            foreach (ShapeResult result in obj.CreateResult(transformMetricClient, 1))
                            {
                                m_Results.Add(result);
                                m_Shapes.Add(result, shape);
                            }
                        }
                    }
                }
            }
        }

        public string CustomFontFamily { get; set; }
        public FontStyle CustomFontStyle { get; set; }
        public float CustomFontSize { get; set; }

        public void FitBounds(RectangleF bounds, Graphics g)
        {
            using (Font font = this.InstantiateFont())
            {
                foreach (ShapeResult result in m_Results)
                {
                    RectangleF rct = result.GetRectangle(g, font);

                    SizeF move = SizeF.Empty;

                    // Each side is checked in turn, so a label wider or taller than the bounds
                    // ends up aligned to the right or bottom edge. Example: bounds 0 to 100 and a
                    // label from -5 to 40 give a move of +5; a label from 60 to 120 gives -20.
                    float delta = bounds.Left - rct.Left;
                    if (delta > 0) move.Width = delta;
                    delta = bounds.Top - rct.Top;
                    if (delta > 0) move.Height = delta;
                    delta = bounds.Right - rct.Right;
                    if (delta < 0) move.Width = delta;
                    delta = bounds.Bottom - rct.Bottom;
                    if (delta < 0) move.Height = delta;

                    result.Location += move;
                }
                // Compares each pair once, in list order. The label whose centre lies above the
                // centre of the overlap moves up so its bottom meets that centre, and the other
                // moves down so its top meets it. Example: r1 from 0 to 20 and r2 from 10 to 30
                // overlap from 10 to 20, with centre 15. r1 shifts by -5 and r2 by +5, so they
                // meet at 15.
                for (int i = 0; i < m_Results.Count; i++)
                {
                    for (int j = i + 1; j < m_Results.Count; j++)
                    {
                        ShapeResult s1 = m_Results[i];
                        ShapeResult s2 = m_Results[j];
                        RectangleF r1 = s1.GetRectangle(g, font);
                        RectangleF r2 = s2.GetRectangle(g, font);
                        if (r1.IntersectsWith(r2))
                        {
                            RectangleF r3 = RectangleF.Intersect(r1, r2);
                            float medium = r1.Y + r1.Height * 0.5f;
                            float medium2 = r3.Y + r3.Height * 0.5f;
                            if (medium < medium2)
                            {
                                s1.Location += new SizeF(0, medium2 - r1.Bottom);
                                s2.Location += new SizeF(0, medium2 - r2.Top);
                            }
                            else
                            {
                                s2.Location += new SizeF(0, medium2 - r2.Bottom);
                                s1.Location += new SizeF(0, medium2 - r1.Top);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new font that the caller owns; FitBounds and Draw dispose it through using
        /// blocks.
        /// </summary>
        private Font InstantiateFont()
        {
            if (CustomFontFamily != null)
            {
                return new Font(CustomFontFamily, CustomFontSize, CustomFontStyle);
            }
            else
            {
                return new Font(
                    Framework.SerializableSettings<Configuration.UserSettings>.Instance.MeasurementsResultsFont_Family,
                    Framework.SerializableSettings<Configuration.UserSettings>.Instance.MeasurementsResultsFont_Size,
                    Framework.SerializableSettings<Configuration.UserSettings>.Instance.MeasurementsResultsFont_Style);
            }
        }

        public void Draw(Graphics g)
        {
            using (Font font = InstantiateFont())
            {
                foreach (ShapeResult result in m_Results)
                {
                    RectangleF rectangle = result.GetRectangle(g, font);
                    
                    // Black copy one pixel down and right acts as a shadow behind the coloured
                    // text drawn next.
                    g.DrawString(result.Text, font, System.Drawing.Brushes.Black,
                        new RectangleF(rectangle.Left + 1, rectangle.Top + 1, rectangle.Width, rectangle.Height));

                    g.DrawString(result.Text, font, m_Shapes[result].Brush, rectangle);
                }
            }
        }
    }
}
