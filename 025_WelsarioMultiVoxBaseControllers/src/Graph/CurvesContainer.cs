/*
 * Holds a named, ordered list of curves, gives each new curve its line settings, and raises
 * CurvesChanged when AddCurve or ClearCurves changes the list. Colors come from a fixed
 * seven-entry table, indexed by how many curves were already held, so the order of adding decides
 * each curve's color. The constructors fill the list without raising the event. Curves returns a
 * new array copy, so changing that array does not change the list.
 */
using Welsario.Graph;
using Welsario.Imaging;
using System.Drawing;

namespace Welsario.MultiVox.BaseControllers.Graph
{
    public class CurvesContainer
    {
        private string name;
        public event System.EventHandler CurvesChanged;

        /// <summary>
        /// Palette indexed by curve position: the first seven curves get these colors in order, and
        /// every curve after that keeps BlueViolet.
        /// </summary>
        private static Color[] colorTable = new Color[] { 
			Color.Red, Color.Orange, Color.Yellow, 
			Color.Green, Color.LightBlue, Color.Blue, Color.Violet
		};

        public CurvesContainer(string name, Curve[] curves)
            : this(name, curves, true)
        {
        }

        private readonly System.Collections.Generic.List<Curve> curves =
            new System.Collections.Generic.List<Curve>();

        public CurvesContainer(string name, Curve[] curves, bool setDefaultColor)
        {
            foreach (Curve c in curves)
            {
                // With setDefaultColor false, a curve keeps the LineProperties it arrived with.
                // Otherwise its settings are replaced, and the index is read before Add, so the
                // third curve gets index 2, which is Yellow.
                if (setDefaultColor)
                {
                    c.LineProperties = new LineProperties(Color.BlueViolet, 2.0f, LineStyle.Straight);
                    if (this.curves.Count < colorTable.Length)
                    {
                        c.LineProperties.Color = colorTable[this.curves.Count];
                    }
                }
                this.curves.Add(c);
            }
            this.name = name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Curve[] Curves
        {
            get { return curves.ToArray(); }
        }

        public void AddCurve(Curve c)
        {
            LineProperties lp = new LineProperties(Color.BlueViolet, 2.0f, LineStyle.Straight);
            if (curves.Count < colorTable.Length)
            {
                lp.Color = colorTable[curves.Count];
            }
            AddCurve(c, lp);
        }

        public void AddCurve(Curve c, LineProperties lp)
        {
            c.LineProperties = lp;
            curves.Add(c);
            if (CurvesChanged != null)
            {
                CurvesChanged(this, System.EventArgs.Empty);
            }
        }

        public void ClearCurves()
        {
            curves.Clear();
            if (CurvesChanged != null)
            {
                CurvesChanged(this, System.EventArgs.Empty);
            }
        }

        private ImageSeries synchronizedSeries;

        public ImageSeries SynchronizedSeries
        {
            get { return synchronizedSeries; }
            set { synchronizedSeries = value; }
        }
    }
}
