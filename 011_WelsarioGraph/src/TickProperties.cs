/*
 * Holds the tick settings of an axis, each marked for AppSettings: tick length (zero by default),
 * the side ticks and their labels go on, label alignment, label font and how often a tick is
 * labelled. LabelTickPropertiesControl edits only the label part; Length and Location are not
 * shown there.
 */
using System.Drawing;
using Welsario.Configuration;

namespace Welsario.Graph
{
    /// <summary>
    /// Length and side of the tick marks of an axis and where their labels go.
    /// </summary>
    [AppSettings]
    public class TickProperties
    {
        private float m_Length;
        private Alignment m_Location = Alignment.Left;
        private Alignment m_LabelLocation = Alignment.Left;
        private Alignment m_LabelAlignment = Alignment.Center;
        /// <summary>
        /// The default font is built for each instance, so two TickProperties never share one Font
        /// object.
        /// </summary>
        private Font m_LabelFont = new Font("Times New Roman", 8);
        private int m_LabelFrequency = 1;

        [AppSettings]
        public float Length
        {
            get { return m_Length; }
            set { m_Length = value; }
        }

        [AppSettings]
        public Alignment Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        [AppSettings]
        public Alignment LabelLocation
        {
            get { return m_LabelLocation; }
            set { m_LabelLocation = value; }
        }

        [AppSettings]
        public Alignment LabelAlignment
        {
            get { return m_LabelAlignment; }
            set { m_LabelAlignment = value; }
        }

        [AppSettings]
        public Font LabelFont
        {
            get { return m_LabelFont; }
            set
            {
                // Null is refused so the label font is always set; LabelTickPropertiesControl.Get
                // passes its font on only when it is not null.
                if (value == null)
                    throw new System.ArgumentNullException("value");
                m_LabelFont = value;
            }
        }

        /// <summary>
        /// Every n-th tick gets a label; at least 1.
        /// </summary>
        [AppSettings]
        public int LabelFrequency
        {
            get { return m_LabelFrequency; }
            set
            {
                // Zero or less has no meaning for "every n-th tick"; the up-down box in
                // LabelTickPropertiesControl has minimum 1, so values from it always pass.
                if (value < 1)
                    throw new System.ArgumentOutOfRangeException("value", "value < 1");
                m_LabelFrequency = value;
            }
        }
    }
}
