/*
 * Holds a grid's settings, each marked for AppSettings: the GridStyle that picks which ticks get
 * lines (None by default) and the LineProperties the lines are drawn with (light gray, one unit
 * wide, dotted unless changed).
 */
using Welsario.Configuration;

namespace Welsario.Graph
{
    /// <summary>
    /// Which ticks get a grid line: none, every tick, or only the labelled ones.
    /// </summary>
    public enum GridStyle
    {
        None,
        Ticks,
        Labels,
    }

    [AppSettings]
    public class GridProperties
    {
        private GridStyle m_Style = GridStyle.None;
        private LineProperties m_LineProperties = new LineProperties(System.Drawing.Color.LightGray, 1f, LineStyle.Dot);

        [AppSettings]
        public GridStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        [AppSettings]
        public LineProperties LineProperties
        {
            get { return m_LineProperties; }
            set
            {
                // Refusing null keeps LineProperties always set, so GridPropertiesControl.Get can
                // write into it with no check.
                if (value == null)
                    throw new System.ArgumentNullException("value");
                m_LineProperties = value;
            }
        }
    }
}
