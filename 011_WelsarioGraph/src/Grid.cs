using System.Drawing;
using System.Drawing.Drawing2D;
using Welsario.Configuration;

namespace Welsario.Graph
{
    /// <summary>
    /// Describes how to divide the plotting area into cells.
    /// </summary>
    [AppSettings]
    public abstract class Grid
    {
        internal Axis m_Axis;
        internal GridProperties m_GridPropertiesAtMajorTicks = new GridProperties();
        internal GridProperties m_GridPropertiesAtMinorTicks = new GridProperties();

        /// <summary>
        /// Create a new Grid.
        /// </summary>
        /// <param name="axis">The axis on which the grid will be based.</param>
        public Grid(Axis axis)
        {
            m_Axis = axis;
        }

        /// <summary>
        /// The axis on which the grid will be based.
        /// </summary>
        public Axis Axis
        {
            get { return m_Axis; }
        }

        /// <summary>
        /// The properties for the grid lines drawn at major tick marks.
        /// </summary>
        [AppSettings]
        public GridProperties GridPropertiesAtMajorTicks
        {
            get { return m_GridPropertiesAtMajorTicks; }
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException("value");
                m_GridPropertiesAtMajorTicks = value;
            }
        }

        /// <summary>
        /// The properties for the grid lines drawn at minor tick marks.
        /// </summary>
        [AppSettings]
        public GridProperties GridPropertiesAtMinorTicks
        {
            get { return m_GridPropertiesAtMinorTicks; }
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException("value");
                m_GridPropertiesAtMinorTicks = value;
            }
        }

        /// <summary>
        /// Draw the grid.
        /// </summary>
        public void Draw(Graphics g, RectangleF area, float min, float max)
        {
            if ((m_GridPropertiesAtMajorTicks.Style == GridStyle.None) &&
                (m_GridPropertiesAtMinorTicks.Style == GridStyle.None))
                return;
            // A zero spacing would make the tick range arithmetic divide by zero and the loop
            // never advance.
            if (m_Axis.MajorTickSpacing == 0)
                return;

            // The container keeps the flipped, translated transform from leaking into later
            // drawing; EndContainer restores it.
            GraphicsContainer oldContainer = g.BeginContainer();

            // Set origin at lower-left corner of the area instead of upper-left corner.
            g.ScaleTransform(1, -1, MatrixOrder.Append);
            // Appended after the flip, so y grows upward from the area's bottom-left corner.
            g.TranslateTransform(area.Left, area.Bottom, MatrixOrder.Append);

            // Rounds min up to the next major tick on the grid anchored at MajorTickFirst, never
            // before that first tick. Example: first 0, spacing 2, min 3.5 gives ceil(1.75)*2 = 4.
            float minTick = System.Math.Max(m_Axis.MajorTickFirst, m_Axis.MajorTickFirst + (float)System.Math.Ceiling((min - m_Axis.MajorTickFirst) / m_Axis.MajorTickSpacing) * m_Axis.MajorTickSpacing);
            // Rounds max down to the previous major tick, never past MajorTickLast. Example: first
            // 0, spacing 2, max 9 gives floor(4.5)*2 = 8.
            float maxTick = System.Math.Min(m_Axis.MajorTickLast, m_Axis.MajorTickFirst + (float)System.Math.Floor((max - m_Axis.MajorTickFirst) / m_Axis.MajorTickSpacing) * m_Axis.MajorTickSpacing);

            int i = 0;
            int majorCount = (int)System.Math.Floor((maxTick - minTick) / m_Axis.MajorTickSpacing + 0.001);
            for (float major = minTick; i <= majorCount; major = minTick + i * m_Axis.MajorTickSpacing)
            {
                // With Labels, only every LabelFrequency-th major tick counted from minTick gets a
                // line.
                if ((m_GridPropertiesAtMajorTicks.Style == GridStyle.Ticks) ||
                    ((m_GridPropertiesAtMajorTicks.Style == GridStyle.Labels) && (i % m_Axis.MajorTickProperties.LabelFrequency == 0)))
                {
                    // No major line is drawn at the very start of the range, where it would
                    // coincide with the axis itself.
                    if (major != min)
                        DrawLine(g, m_GridPropertiesAtMajorTicks.LineProperties, area, min, max, major);
                }

                // Minor lines fill the gap after each major tick, so the last major tick gets
                // none; one division means no minor ticks.
                if ((m_GridPropertiesAtMinorTicks.Style != GridStyle.None) &&
                    (m_Axis.MinorTickDivisions > 1) &&
                    (i != majorCount))
                {
                    // Example: spacing 10 with 4 divisions gives minor lines at +2.5, +5 and +7.5
                    // from each major tick.
                    float minorTickSpacing = m_Axis.MajorTickSpacing / m_Axis.MinorTickDivisions;
                    for (int j = 1; j < m_Axis.MinorTickDivisions; ++j)
                    {
                        float minor = major + (j * minorTickSpacing);
                        if ((m_GridPropertiesAtMinorTicks.Style == GridStyle.Ticks) ||
                            ((m_GridPropertiesAtMinorTicks.Style == GridStyle.Labels) && (j % m_Axis.MinorTickProperties.LabelFrequency == 0)))
                        {
                            DrawLine(g, m_GridPropertiesAtMinorTicks.LineProperties, area, min, max, minor);
                        }
                    }
                }

                i++;
            }

            g.EndContainer(oldContainer);
        }

        internal abstract void DrawLine(Graphics g, LineProperties lineProperties, RectangleF area, float min, float max, float x);
    }

    /// <summary>
    /// Describes how to divide the plotting area into vertical cells.
    /// </summary>
    [AppSettings]
    public class VerticalGrid : Grid
    {
        /// <summary>
        /// Create a new VerticalGrid.
        /// </summary>
        /// <param name="axis">The horizontal axis that will indicate the tick marks.</param>
        public VerticalGrid(HorizontalAxis axis)
            : base(axis)
        {
        }

        internal override void DrawLine(Graphics g, LineProperties lineProperties, RectangleF area, float min, float max, float x)
        {
            // Maps a value in [min, max] linearly onto the area width. Example: min 0, max 10,
            // width 200, x 2.5 gives 50.
            float xDot = (float)(((x - min) * area.Width) / (max - min));
            // Spans the full height because the origin sits at the bottom of the area.
            g.DrawLine(lineProperties.Pen, xDot, 0, xDot, area.Height);
        }
    }
}
