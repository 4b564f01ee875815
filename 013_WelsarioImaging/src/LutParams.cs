/*
 * Holds the window and curve settings of a look-up table and tells listeners through
 * ParametersChanged when they change. Each property setter, SetWidthLevel and SetLutParams raise
 * the event once after storing, while Clone and Load write the fields directly and raise nothing.
 * Copies made by SetLutParams and Clone take clones of the colour ranges, so the two objects never
 * share a range. Load and Save carry Width, Level, Power and Shape as XML attributes in the
 * invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Welsario.Imaging
{
    /// <summary>
    /// Window (Width) and centre (Level) of a look-up table, with the curve Shape and its Power,
    /// and colour ranges painted over the table. Left and Right are the window edges.
    /// </summary>
    [Serializable]
    public class LutParams : ICloneable
    {
        /// <summary>
        /// The default width of 1 keeps the edges apart: at level 0, Left is -0.5 and Right is 0.5.
        /// </summary>
        private float m_Width = 1;
        private float m_Level;
        private float m_Power;
        private LutShape m_Shape = LutShape.Linear;
        private List<ColorRange> m_ColorRangeList = new List<ColorRange>();

        /// <summary>
        /// The delegate list is left out of serialization, so a deserialized object starts with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler ParametersChanged;

        public LutParams()
        {
        }

        public LutParams(float width, float level)
        {
            m_Width = width;
            m_Level = level;
        }

        public float Width
        {
            get { return m_Width; }
            // The event fires on every assignment, even when the value is unchanged.
            set { m_Width = value; OnParametersChanged(); }
        }

        public float Level
        {
            get { return m_Level; }
            set { m_Level = value; OnParametersChanged(); }
        }

        public float Power
        {
            get { return m_Power; }
            set { m_Power = value; OnParametersChanged(); }
        }

        public LutShape Shape
        {
            get { return m_Shape; }
            set { m_Shape = value; OnParametersChanged(); }
        }

        public float Left
        {
            get { return m_Level - m_Width / 2; }
        }

        public float Right
        {
            get { return m_Level + m_Width / 2; }
        }

        public List<ColorRange> ColorRangeList
        {
            get { return m_ColorRangeList; }
        }

        public void SetWidthLevel(float width, float level)
        {
            // Both fields are stored before the single notification, so no listener sees the new
            // width with the old level.
            m_Width = width;
            m_Level = level;
            OnParametersChanged();
        }

        /// <summary>
        /// Takes width, level, power, shape and colour ranges from p in place, so holders of this
        /// object (and its ParametersChanged listeners) see the change once.
        /// </summary>
        public void SetLutParams(LutParams p)
        {
            m_Width = p.m_Width;
            m_Level = p.m_Level;
            m_Power = p.m_Power;
            m_Shape = p.m_Shape;
            // Each range is cloned, so later edits to p's ranges do not reach this object.
            m_ColorRangeList.Clear();
            foreach (ColorRange range in p.m_ColorRangeList)
                m_ColorRangeList.Add(range.Clone());
            OnParametersChanged();
        }

        /// <summary>
        /// The window from left to right: width right - left, level their middle.
        /// </summary>
        public static LutParams FromLeftRight(float left, float right)
        {
            // For example, left 100 and right 300 give width 200 and level 200, whose Left and
            // Right return 100 and 300 again.
            return new LutParams(right - left, (left + right) / 2);
        }

        protected virtual void OnParametersChanged()
        {
            // The handler is read once into a local, so the null check and the call use the same
            // delegate.
            EventHandler handler = ParametersChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public object Clone()
        {
            // Listeners are not copied; the clone starts with no subscribers and raises no event
            // here.
            LutParams p = new LutParams(m_Width, m_Level);
            p.m_Power = m_Power;
            p.m_Shape = m_Shape;
            foreach (ColorRange range in m_ColorRangeList)
                p.m_ColorRangeList.Add(range.Clone());
            return p;
        }

        /// <summary>
        /// Reads Width, Level, Power and Shape attributes (invariant culture); missing ones keep
        /// their defaults.
        /// </summary>
        public static LutParams Load(XmlElement e)
        {
            LutParams p = new LutParams();
            // An empty or missing attribute keeps the constructor default, such as width 1 and a
            // Linear shape.
            if (e.GetAttribute("Width") != string.Empty)
                p.m_Width = float.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
            if (e.GetAttribute("Level") != string.Empty)
                p.m_Level = float.Parse(e.GetAttribute("Level"), CultureInfo.InvariantCulture);
            if (e.GetAttribute("Power") != string.Empty)
                p.m_Power = float.Parse(e.GetAttribute("Power"), CultureInfo.InvariantCulture);
            if (e.GetAttribute("Shape") != string.Empty)
                p.m_Shape = (LutShape)Enum.Parse(typeof(LutShape), e.GetAttribute("Shape"));
            return p;
        }

        public static void SaveToAttributes(XmlElement e, LutParams p)
        {
            // With a null p, the element is left unchanged.
            if (p == null)
                return;
            // The invariant culture keeps the decimal point that Load's float.Parse expects,
            // whatever the current culture.
            e.SetAttribute("Width", p.m_Width.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("Level", p.m_Level.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("Power", p.m_Power.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("Shape", p.m_Shape.ToString());
        }

        public static XmlElement Save(XmlDocument document, LutParams p)
        {
            // With a null p, the result is an empty LutParams element, which Load reads back as
            // defaults.
            XmlElement e = document.CreateElement("LutParams");
            SaveToAttributes(e, p);
            return e;
        }
    }
}
