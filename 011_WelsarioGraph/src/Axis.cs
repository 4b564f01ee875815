  /*
   * Draws one numeric axis of a graph (its line, major and minor ticks, tick value labels and a
   * legend) and measures the margins they need. Axis holds the shared settings and the
   * tick-placement arithmetic, while HorizontalAxis and VerticalAxis supply the geometry through
   * the abstract GetMargins, DrawAxis, DrawTick, DrawLabel and DrawLegend members. Draw draws
   * ticks inside a y-flipped container, then the legend, then the labels. That order matters
   * because DrawLegend records the legend position and DrawLabel reads it, together with a
   * free-space interval that DrawLabels resets. Numbers become label text through an optional
   * IFormatter.
   */
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;

  using Welsario.Configuration;

  namespace Welsario.Graph {

    [AppSettings]
    public abstract class Axis {
      /// <summary>
      /// Source of GraphMin and GraphMax in the subclasses; the parameterless constructor leaves it
      /// null.
      /// </summary>
      internal Graph      m_Graph;

      /// <summary>
      /// When true, the three MajorTick properties below are computed from the graph range, and the
      /// stored m_MajorTickFirst, m_MajorTickLast and m_MajorTickSpacing are ignored.
      /// </summary>
      internal bool       m_MajorTickAuto;
      internal float      m_MajorTickFirst;
      internal float      m_MajorTickLast;
      internal float      m_MajorTickSpacing;
      /// <summary>
      /// Number of minor intervals per major interval. The default of 1 means no minor ticks or
      /// minor labels are drawn, since every minor loop requires a value above 1.
      /// </summary>
      internal int        m_MinorTickDivisions = 1;

      private  bool       m_ShowEdgeLabels;

      internal TickProperties m_MajorTickProperties = new TickProperties();
      internal TickProperties m_MinorTickProperties = new TickProperties();

      internal bool           m_IsLineVisible = true;
      internal LineProperties m_LineProperties = new LineProperties();

      internal string     m_Legend;
      internal Alignment  m_LegendLocation;
      internal Alignment  m_LegendAlignment = Alignment.Center;
      internal Font       m_LegendFont      = new Font("Times New Roman", 10);

      private  IFormatter m_Formatter;

      /// <summary>
      /// Two-element free interval along the axis, in pixels, that the next label must fit inside.
      /// DrawLabels resets it and each DrawLabel call narrows it.
      /// </summary>
      internal float[]   m_DrawLabelLocation;
      /// <summary>
      /// Boxed float edge of the legend drawn in this pass, or null when none was drawn; DrawLabel
      /// reads it to keep labels off the legend.
      /// </summary>
      internal object    m_DrawLegendLocation;

      /// <summary>
      /// Automatic ticks start off here, since the automatic tick properties read the range through
      /// m_Graph.
      /// </summary>
      public Axis() {
        m_MajorTickAuto = false;

        // Major ticks are 6 units long and minor ticks 3; both lengths also feed the margin and
        // label offset calculations.
        m_MajorTickProperties.Length = 6;
        m_MinorTickProperties.Length = 3;
      }

      public Axis(Graph graph) {
        m_Graph = graph;
        
        m_MajorTickAuto = true;
        m_MajorTickProperties.Length = 6;
        m_MinorTickProperties.Length = 3;
      }

      public Graph Graph {
        get {
          return m_Graph;
        }
      }

      #region Axis.Properties

      [AppSettings]
      public bool ShowEdgeLabels {
        get {
          return m_ShowEdgeLabels;
        }
        set {
          m_ShowEdgeLabels = value;
        }
      }

      [AppSettings]
      public bool MajorTickAuto {
        get {
          return m_MajorTickAuto;
        }
        set {
          m_MajorTickAuto = value;
        }
      }

      /// <summary>
      /// Picks a round step giving about ten intervals. A tenth of the range is split into a power
      /// of ten times a factor from 1 to 9, and the factor becomes 1, 2, 5 or 10. For range 0..73,
      /// a tenth is 7.3, the power is 1, and factor 7 becomes 10, so the step is 10. For 0..37, 3.7
      /// gives factor 3, which becomes 5. For 0..18, factor 1 stays, so the step is 1.
      /// </summary>
      private float MajorTickAutoStep {
        get {
          float approxStep = (GraphMax - GraphMin) / 10f;
          float baseTick   = (float) Math.Pow(10, Math.Floor(Math.Log10(approxStep)));
          int   factor     = (int) Math.Floor(approxStep / baseTick);
          if (factor > 5)
            factor = 10;
          else if (factor > 2)
            factor = 5;

          approxStep = factor * baseTick;
          return approxStep;
        }
      }

      /// <summary>
      /// In auto mode this is the smallest multiple of the step not below GraphMin: GraphMin -7
      /// with step 5 gives ceiling(-1.4) = -1, so -5. Setting it is only allowed while auto mode is
      /// off.
      /// </summary>
      public float MajorTickFirst {
        get {
          if (!m_MajorTickAuto)
            return m_MajorTickFirst;

          float step = MajorTickAutoStep;
          return (float) Math.Ceiling(GraphMin / step) * step;
        }
        set {
          if (!m_MajorTickAuto)
            m_MajorTickFirst = value;
          else
            throw new InvalidOperationException("MajorTickAuto == true");

        }
      }

      /// <summary>
      /// In auto mode this is the largest multiple of the step not above GraphMax: GraphMax 73 with
      /// step 10 gives 70.
      /// </summary>
      public float MajorTickLast {
        get {
          if (!m_MajorTickAuto)
            return m_MajorTickLast;

          float step = MajorTickAutoStep;
          return (float) Math.Floor(GraphMax / step) * step;
        }
        set {
          if (!m_MajorTickAuto)
            m_MajorTickLast = value;
          else
            throw new InvalidOperationException("MajorTickAuto == true");
        }
      }

      /// <summary>
      /// Returns the auto step when automatic. The setter rejects negatives but accepts zero, and
      /// DrawTicks and DrawLabels draw nothing while the spacing is zero.
      /// </summary>
      public float MajorTickSpacing {
        get {
          if (!m_MajorTickAuto)
            return m_MajorTickSpacing;

          float step = MajorTickAutoStep;
          return step;
        }
        set {
          if (value < 0)
            throw new ArgumentOutOfRangeException("value", "value < 0");

          if (!m_MajorTickAuto)
            m_MajorTickSpacing = value;
          else
            throw new InvalidOperationException("MajorTickAuto == true");
        }
      }

      [AppSettings]
      public int MinorTickDivisions {
        get {
          return m_MinorTickDivisions;
        }
        set {
          if (value < 1)
            throw new ArgumentOutOfRangeException("value", "value < 1");

          m_MinorTickDivisions = value;
        }
      }

      [AppSettings]
      public TickProperties MajorTickProperties {
        get {
          return m_MajorTickProperties;
        }
        set {
          m_MajorTickProperties = value;
        }
      }

      [AppSettings]
      public TickProperties MinorTickProperties {
        get {
          return m_MinorTickProperties;
        }
        set {
          m_MinorTickProperties = value;
        }
      }

      [AppSettings]
      public bool IsLineVisible {
        get {
          return m_IsLineVisible;
        }
        set {
          m_IsLineVisible = value;
        }
      }

      /// <summary>
      /// Null is refused because drawing uses its Pen, SolidPen and Brush without a null check.
      /// </summary>
      [AppSettings]
      public LineProperties LineProperties {
        get {
          return m_LineProperties;
        }
        set {
          if (value == null)
            throw new ArgumentNullException("value");

          m_LineProperties = value;
        }
      }

      public string Legend {
        get {
          return m_Legend;
        }
        set {
          m_Legend = value;
        }
      }

      [AppSettings]
      public Alignment LegendLocation {
        get {
          return m_LegendLocation;
        }
        set {
          switch (value) {
            case Alignment.None:
            case Alignment.Left:
            case Alignment.Top:
              m_LegendLocation = value;
              break;
            default:
              throw new ArgumentException("The value is out of the allowable set", "value");
          } // switch
        }
      }

      /// <summary>
      /// Accepts Left, Top or Center, the values the subclasses' DrawLegend switches on to place
      /// the text along the axis.
      /// </summary>
      [AppSettings]
      public Alignment LegendAlignment {
        get {
          return m_LegendAlignment;
        }
        set {
          switch (value) {
            case Alignment.Left:
            case Alignment.Top:
            case Alignment.Center:
              m_LegendAlignment = value;
              break;
            default:
              throw new ArgumentException("The value is out of the allowable set", "value");
          } // switch
        }
      }

      [AppSettings]
      public Font LegendFont { 
        get {
          return m_LegendFont;
        }
        set {
          if (value == null)
            throw new ArgumentNullException("value");

          m_LegendFont = value;
        }
      }

      #endregion 

      /// <summary>
      /// For each side, takes the larger of the major and minor tick margins, and of the legend
      /// margin when a legend is set, so every side is wide enough for whichever part reaches
      /// furthest. The label text is measured with both tick fonts to size the label space.
      /// </summary>
      public Margins GetMargins(Graphics g, string label) {
        Margins major = GetMargins(g, label, m_MajorTickProperties);
        Margins minor = GetMargins(g, label, m_MinorTickProperties);

        Margins rc = new Margins();

        rc.Left   = Math.Max(major.Left,   minor.Left);
        rc.Right  = Math.Max(major.Right,  minor.Right);
        rc.Bottom = Math.Max(major.Bottom, minor.Bottom);
        rc.Top    = Math.Max(major.Top,    minor.Top);

        if ((m_Legend != null) && (m_Legend.Length > 0) && (m_LegendLocation != Alignment.None)) {
          Margins legend = GetLegendMargins(g);
          rc.Left   = Math.Max(rc.Left,   legend.Left);
          rc.Right  = Math.Max(rc.Right,  legend.Right);
          rc.Bottom = Math.Max(rc.Bottom, legend.Bottom);
          rc.Top    = Math.Max(rc.Top,    legend.Top);
        }

        return rc;
      }

      internal abstract Margins GetMargins(Graphics g, string label, TickProperties tickProperties);
      internal abstract Margins GetLegendMargins(Graphics g);

      /// <summary>
      /// origin is the axis start in device coordinates and length its pixel length. min and max
      /// are the value range mapped onto it, so a value v lands at (v - min) * length / (max -
      /// min). The outer container restores the caller's transform at the end.
      /// </summary>
      public void Draw(Graphics g, PointF origin, float length, float min, float max) {
        GraphicsContainer c = g.BeginContainer();

        g.TranslateTransform(origin.X, origin.Y, MatrixOrder.Append);
        // Inside this container positive y runs up the screen, so DrawAxis and DrawTick work in
        // upward coordinates. It is closed before any text is drawn so strings are not mirrored.
        GraphicsContainer c2 = g.BeginContainer();
        // Prepend: the new container starts from identity, so it is the same flip, but Mono's
        // libgdiplus would otherwise also flip the outer translation.
        g.ScaleTransform(1f, -1f, MatrixOrder.Prepend);

        if (m_IsLineVisible)
          DrawAxis(g, length);

        DrawTicks(g, length, min, max);

        g.EndContainer(c2);

        // The legend is drawn before the labels because DrawLegend sets m_DrawLegendLocation,
        // which DrawLabel checks to skip labels that would run into it.
        DrawLegend(g, length);
        DrawLabels(g, length, min, max);

        g.EndContainer(c);
      }

      internal abstract float GraphMin { get; }
      internal abstract float GraphMax { get; }

      internal abstract void DrawAxis(Graphics g, float length);

      /// <summary>
      /// Nothing is drawn when neither tick kind has a Left or Top location, when the major tick
      /// span lies wholly outside min..max, or when the spacing is zero.
      /// </summary>
      private void DrawTicks(Graphics g, float length, float min, float max) {
        if (((m_MajorTickProperties.Location & (Alignment.Left | Alignment.Top)) == 0) &&
            ((m_MinorTickProperties.Location & (Alignment.Left | Alignment.Top)) == 0))
          return;

        if (MajorTickFirst > max || MajorTickLast < min)
          return;

        if (MajorTickSpacing == 0)
          return;

        // iMax is the major tick at or just below min, but not before MajorTickFirst. iMin is the
        // tick at or just above max, but not past MajorTickLast. With first 0, last 100, spacing
        // 10, min 23 and max 77, iMax is 20 and iMin is 80.
        float iMax = Math.Max(MajorTickFirst, MajorTickFirst + (float) Math.Floor((min - MajorTickFirst) / MajorTickSpacing) * MajorTickSpacing);
        float iMin = Math.Min(MajorTickLast,  MajorTickFirst + (float) Math.Ceiling((max - MajorTickFirst) / MajorTickSpacing) * MajorTickSpacing);

        float scale  = length / (max - min);

        // Major ticks are also drawn at both ends of the visible range, min and max, whether or
        // not those ends fall on the grid.
        if ((m_MajorTickProperties.Location & (Alignment.Left | Alignment.Top)) != 0)
          DrawTick(g, m_MajorTickProperties, min, scale, min);

        if ((m_MajorTickProperties.Location & (Alignment.Left | Alignment.Top)) != 0)
          DrawTick(g, m_MajorTickProperties, min, scale, max);

        float major = MajorTickSpacing;
        float minor = major / m_MinorTickDivisions;

        // These loops add minor ticks in the gaps between the range ends and the outermost major
        // ticks, when MajorTickFirst or MajorTickLast lies inside the range; otherwise the counts
        // come out zero or negative and the loops do not run. With MajorTickFirst 30, min 23 and
        // minor step 2, iMax is 30 and ticks go at 28, 26 and 24.
        if ((m_MinorTickProperties.Location & (Alignment.Left | Alignment.Top)) != 0 && m_MinorTickDivisions > 1) {
          int nMinorLeft = (int) ((iMax - min) / minor);
          float xScrollL = iMax - minor;
          for (int i = 0; i < nMinorLeft; ++i) {
            DrawTick(g, m_MinorTickProperties, min, scale, xScrollL);
            xScrollL -= minor;
          }

          int nMinorRight = (int) ((max - iMin) / minor);
          float xScrollR = iMin + minor;
          for (int i = 0; i < nMinorRight; ++i) {
            DrawTick(g, m_MinorTickProperties, min, scale, xScrollR);
            xScrollR += minor;
          }
        }

        // The added 0.001 keeps a quotient such as 5.9999, caused by float error, from dropping
        // the last tick. With iMax 20, iMin 80 and spacing 10 this gives 6, so k runs 0..6 over
        // 20..80, and only 30..70 pass the range test.
        int nMajor = (int) Math.Floor((iMin - iMax) / MajorTickSpacing + 0.001);
        for (int k = 0; k <= nMajor; ++k) {
          float x = iMax + k * MajorTickSpacing;
          if ((m_MajorTickProperties.Location & (Alignment.Left | Alignment.Top)) != 0 && x >= min && x <= max)
            DrawTick(g, m_MajorTickProperties, min, scale, x);

          // Minor ticks follow each major tick up to the next one. The last major tick, iMin, is
          // skipped because the space after it belongs to the right-hand loop above.
          if ((m_MinorTickProperties.Location & (Alignment.Left | Alignment.Top)) != 0 && m_MinorTickDivisions > 1 && x != iMin)
            for (int i = 1; i < m_MinorTickDivisions; ++i) {
              float x2 = x + i * minor;
              if (x2 >= min && x2 <= max)
                DrawTick(g, m_MinorTickProperties, min, scale, x2);
            }
        }
      }

      internal abstract void DrawTick(Graphics g, TickProperties tickProperties, float min, float scale, float x);

      /// <summary>
      /// Mirrors the early exits and grid bounds of DrawTicks, but tests LabelLocation rather than
      /// Location. The drawing order is fixed: edge labels, minor labels left of iMax walking
      /// outward, rising major labels with their in-between minor labels, then minor labels right
      /// of iMin. Each DrawLabel call may shrink the free interval, so this order decides which of
      /// two crowded labels is kept.
      /// </summary>
      private void DrawLabels(Graphics g, float length, float min, float max) {
        if (((m_MajorTickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) == 0) &&
            ((m_MinorTickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) == 0))
           return;

        if (MajorTickFirst > max || MajorTickLast < min)
          return;
        
        if (MajorTickSpacing == 0)
          return;

        float iMax = Math.Max(MajorTickFirst, MajorTickFirst + (float) Math.Floor((min - MajorTickFirst) / MajorTickSpacing) * MajorTickSpacing);
        float iMin = Math.Min(MajorTickLast,  MajorTickFirst + (float) Math.Ceiling((max - MajorTickFirst) / MajorTickSpacing) * MajorTickSpacing);

        // Labels sit beyond the longest tick on their own side: with labels Left, major ticks Left
        // of length 6 and minor ticks Top of length 3, the offset is 6.
        float majorLabelOffset = Math.Max(
          (m_MajorTickProperties.LabelLocation & m_MajorTickProperties.Location) != 0 ? m_MajorTickProperties.Length : 0f,
          (m_MajorTickProperties.LabelLocation & m_MinorTickProperties.Location) != 0 ? m_MinorTickProperties.Length : 0f);
        
        float minorLabelOffset = Math.Max(
          (m_MinorTickProperties.LabelLocation & m_MajorTickProperties.Location) != 0 ? m_MajorTickProperties.Length : 0f,
          (m_MinorTickProperties.LabelLocation & m_MinorTickProperties.Location) != 0 ? m_MinorTickProperties.Length : 0f);

        int scaleMajorFreq = 0;

        float scale  = length / (max - min);
        // Decimal places used to round label values, one order finer than the minor step. Spacing
        // 0.5 with 5 divisions gives 0.5 / 50 = 0.01, log10 -2, so 2 digits; spacing 10 with 1
        // division gives 0 digits. Rounding removes float residue before formatting.
        int digits = Math.Max(0, -(int) Math.Floor(Math.Log10((MajorTickSpacing)/(10*m_MinorTickDivisions))));

        // The free interval starts a tenth of the length beyond each end, so labels may overhang
        // the axis ends by that much: for length 500 it is -50..550.
        m_DrawLabelLocation = new float[] { -length/10, length + length/10 };

        // scaleMajorFreq is still 0 here, so the frequency test on the min label passes for any
        // nonzero LabelFrequency.
        if (m_ShowEdgeLabels) {
          if ((m_MajorTickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) != 0 && (scaleMajorFreq % m_MajorTickProperties.LabelFrequency) == 0 && CanDrawMajorLabel(min))
            DrawLabel(g, m_MajorTickProperties, majorLabelOffset, min, scale, (float) Math.Round(min, digits));

          if ((m_MajorTickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) != 0 && CanDrawMajorLabel(max))
            DrawLabel(g, m_MajorTickProperties, majorLabelOffset, min, scale, (float) Math.Round(max, digits));
        }
        float minor = MajorTickSpacing / m_MinorTickDivisions;

        if ((m_MinorTickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) != 0 && m_MinorTickDivisions > 1) {
          int nMinorLeft = (int) ((iMax - min) / minor);
          float xScrollL = iMax - minor;
          for (int i = 0; i < nMinorLeft; ++i) {
            // Here i = 0 is the minor step nearest iMax, whereas in the main loop index 1 is the
            // first step after a major tick. LabelFrequency and CanDrawMinorLabel receive these
            // indices as they are.
            if ((i % m_MinorTickProperties.LabelFrequency) == 0 && CanDrawMinorLabel(i))
              DrawLabel(g, m_MinorTickProperties, minorLabelOffset, min, scale, (float) Math.Round(xScrollL, digits));

            xScrollL -= minor;
          }
        }

        int nMajor = (int) Math.Floor((iMin - iMax) / MajorTickSpacing + 0.001);
        // scaleMajorFreq counts major ticks from iMax, so LabelFrequency 2 labels every second
        // major tick starting with iMax. x is recomputed from the count each step rather than
        // accumulated.
        for (float x = iMax; scaleMajorFreq <= nMajor; ++scaleMajorFreq, x = iMax + scaleMajorFreq * MajorTickSpacing) {
          if ((m_MajorTickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) != 0 && x >= min && x <= max &&
              (scaleMajorFreq % m_MajorTickProperties.LabelFrequency) == 0 && CanDrawMajorLabel(x))
            DrawLabel(g, m_MajorTickProperties, majorLabelOffset, min, scale, (float) Math.Round(x, digits));

          if ((m_MinorTickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) != 0 && m_MinorTickDivisions > 1 && x != iMin)
            for (int i = 1; i < m_MinorTickDivisions; ++i) {
              float x2 = x + i * minor;
              if (x2 >= min && x2 <= max && (i % m_MinorTickProperties.LabelFrequency) == 0 && CanDrawMinorLabel(i))
                DrawLabel(g, m_MinorTickProperties, minorLabelOffset, min, scale, (float) Math.Round(x2, digits));
            }
        }

        if ((m_MinorTickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) != 0 && m_MinorTickDivisions > 1) {
          int nMinorRight = (int) ((max - iMin) / minor);
          float xScrollR = iMin + minor;
          for (int i = 0; i < nMinorRight; ++i) {
            if ((i % m_MinorTickProperties.LabelFrequency) == 0 && CanDrawMinorLabel(i))
              DrawLabel(g, m_MinorTickProperties, minorLabelOffset, min, scale, (float) Math.Round(xScrollR, digits));

            xScrollR += minor;
          }
        }
      }

      internal abstract void DrawLabel(Graphics g, TickProperties tickProperties, float labelOffset, float min, float scale, float x);

      /// <summary>
      /// Overridable filters that can veto a label by its value (major) or by its index (minor);
      /// both allow every label by default.
      /// </summary>
      protected virtual bool CanDrawMajorLabel(float labelValue) {
        return true;
      }

      protected virtual bool CanDrawMinorLabel(int labelIndex) {
        return true;
      }

      /// <summary>
      /// Clearing the stored legend edge first means labels in this pass are not blocked by a
      /// legend from an earlier pass, or by one the subclass chose not to draw.
      /// </summary>
      void DrawLegend(Graphics g, float length) {
        m_DrawLegendLocation = null;

        if ((m_Legend != null) && (m_Legend.Length > 0) && (m_LegendLocation != Alignment.None)) {
          // The legend sits beyond the longest tick on its side, in the same way as the labels.
          float maxOffset = Math.Max((m_LegendLocation & m_MajorTickProperties.Location) != 0 ? m_MajorTickProperties.Length : 0,
                                     (m_LegendLocation & m_MinorTickProperties.Location) != 0 ? m_MinorTickProperties.Length : 0);

          DrawLegend(g, length, maxOffset);
        }
      }

      internal abstract void DrawLegend(Graphics g, float length, float legendOffset);

      [AppSettings]
      public IFormatter Formatter {
        get {
          return m_Formatter;
        }
        set {
          m_Formatter = value;
        }
      }

      /// <summary>
      /// Without a formatter, falls back to float.Parse and float.ToString, which use the current
      /// culture.
      /// </summary>
      public float StringToNumber(string s, FormatterFlags flags) {
        if (m_Formatter != null)
          return m_Formatter.Parse(s, flags);

        return float.Parse(s);
      }

      public string NumberToString(float x, FormatterFlags flags) {
        if (m_Formatter != null)
          return m_Formatter.ToString(x, flags);

        return x.ToString();
      }
    }

    /// <summary>
    /// Lays the axis out along x: Left means below the axis and Top above it. Label alignment runs
    /// along x, with Left starting at the tick, Center centred on it and Top ending at it.
    /// </summary>
    public class HorizontalAxis : Axis {
      /// <summary>
      /// These fields only suppress drawing; GetMargins still reserves space for the legend and the
      /// labels.
      /// </summary>
      public bool ShowLegend = true;
      public bool ShowLabel = true;

      public HorizontalAxis() {
      }

      public HorizontalAxis(Graph graph) : base(graph) {
      }

      internal override float GraphMin { get { return m_Graph.MinX; } }
      internal override float GraphMax { get { return m_Graph.MaxX; } }


      /// <summary>
      /// Adds the label's measured height to the side it sits on and its width to the side it
      /// extends toward. Centred labels add half the width to each side because they can overhang
      /// both axis ends.
      /// </summary>
      internal override Margins GetMargins(Graphics g, string label, TickProperties tickProperties) {
        Margins rc = GetTickMargins();
        
        if ((tickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) != 0) {
          SizeF size = g.MeasureString(label, tickProperties.LabelFont);

          switch (tickProperties.LabelLocation) {
            case Alignment.Left:
              rc.Bottom += size.Height;
              break;
            case Alignment.Top:
              rc.Top += size.Height;
              break;
          }

          switch (tickProperties.LabelAlignment) {
            case Alignment.Left:
              rc.Right += size.Width;
              break;
            case Alignment.Center:
              rc.Left   += size.Width / 2;
              rc.Right  += size.Width / 2;
              break;
            case Alignment.Top:
              rc.Left += size.Width;
              break;
          }
        }

        return rc;
      }

      /// <summary>
      /// The legend sits at the axis end, so only width extending past that end counts. Left
      /// alignment adds the full width on the right and Center adds half; Top, which ends at the
      /// axis end, adds none.
      /// </summary>
      internal override Margins GetLegendMargins(Graphics g) {
        Margins rc = GetTickMargins();

        SizeF size = g.MeasureString(m_Legend, m_LegendFont);

        switch (m_LegendLocation) {
          case Alignment.Left:
            rc.Bottom += size.Height;
            break;
          case Alignment.Top:
            rc.Top += size.Height;
            break;
        }
        switch (m_LegendAlignment) {
          case Alignment.Left:
            rc.Right += size.Width;
            break;
          case Alignment.Center:
            rc.Right += size.Width / 2.0f;
            break;
        }

        return rc;
      }

      /// <summary>
      /// Space for ticks: Left ticks hang below and Top ticks rise above, and each side takes the
      /// longer of the two tick kinds.
      /// </summary>
      private Margins GetTickMargins() {
        Margins rc = new Margins();
        rc.Bottom = Math.Max((m_MajorTickProperties.Location & Alignment.Left) != 0 ? m_MajorTickProperties.Length : 0,
                              (m_MinorTickProperties.Location & Alignment.Left) != 0 ? m_MinorTickProperties.Length : 0);

        rc.Top    = Math.Max((m_MajorTickProperties.Location & Alignment.Top)  != 0 ? m_MajorTickProperties.Length : 0,
                              (m_MinorTickProperties.Location & Alignment.Top)  != 0 ? m_MinorTickProperties.Length : 0);
        return rc;
      }

      internal override void DrawAxis(Graphics g, float length) {
        g.DrawLine(m_LineProperties.Pen, 0, 0, length, 0);
      }

      /// <summary>
      /// Runs inside the flipped container, so -Length points down the screen for Left ticks and
      /// +Length up for Top ticks.
      /// </summary>
      internal override void DrawTick(Graphics g, TickProperties tickProperties, float min, float scale, float x) {
        float xScaled = (float) ((x - min) * scale);

        if ((tickProperties.Location & Alignment.Left) != 0)
          g.DrawLine(m_LineProperties.SolidPen, xScaled, 0, xScaled, -tickProperties.Length);

        if ((tickProperties.Location & Alignment.Top) != 0)
          g.DrawLine(m_LineProperties.SolidPen, xScaled, 0, xScaled,  tickProperties.Length);
      }

      /// <summary>
      /// Text is drawn outside the flipped container, so y grows downward here. Left labels start
      /// labelOffset below the axis, and Top labels end labelOffset above it.
      /// </summary>
      internal override void DrawLabel(Graphics g, TickProperties tickProperties, float labelOffset, float min, float scale, float x) {
        if (!ShowLabel)
          return;

        string xStr = this.NumberToString(x, FormatterFlags.Label);

        SizeF  size = g.MeasureString(xStr, tickProperties.LabelFont);

        PointF label = new PointF(0,0);
        switch (tickProperties.LabelLocation) {
          case Alignment.Left:
            label.Y = labelOffset;
            break;
          case Alignment.Top:
            label.Y = -labelOffset - size.Height;
            break;
        }

        float xScaled = (float) ((x - min) * scale);
        
        switch (tickProperties.LabelAlignment) {
          case Alignment.Left:
            label.X = xScaled;
            break;
          case Alignment.Center:
            label.X = xScaled - size.Width / 2f;
            break;
          case Alignment.Top:
            label.X = xScaled - size.Width;
            break;
        }

        // Drops the label unless it lies wholly inside the free interval; this keeps labels from
        // overlapping one another.
        if ((label.X < m_DrawLabelLocation[0]) || (label.X + size.Width > m_DrawLabelLocation[1]))
          return;

        // A label on the legend's side is also dropped if its right end passes the legend's left
        // edge.
        if ((m_DrawLegendLocation != null) && (m_LegendLocation == tickProperties.LabelLocation) && (label.X + size.Width > (float) m_DrawLegendLocation))
          return;

        g.DrawString(xStr, tickProperties.LabelFont, m_LineProperties.Brush, label);

        // Narrows the free interval from the side nearest the label. With interval -50..550 and
        // midpoint 250, a label at 100 of width 30 ends at 130, so the lower bound becomes 130 and
        // any later label starting before 130 is refused.
        if (label.X + size.Width < (m_DrawLabelLocation[1] + m_DrawLabelLocation[0])/2)
          m_DrawLabelLocation[0] = label.X + size.Width;
        else
          m_DrawLabelLocation[1] = label.X;
      }

      /// <summary>
      /// Places the legend at the far end of the axis and records its left edge for DrawLabel.
      /// </summary>
      internal override void DrawLegend(Graphics g, float length, float legendOffset) {
        if (!ShowLegend)
          return;

        SizeF size = g.MeasureString(m_Legend, m_LegendFont);

        PointF origin = new PointF(0,0);
        origin.X += length;
        switch (m_LegendLocation) {
          case Alignment.Left:
            origin.Y += legendOffset;
            break;
          case Alignment.Top:
            origin.Y -= legendOffset + size.Height;
            break;
        }

        switch (m_LegendAlignment) {
          case Alignment.Center:
            origin.X -= size.Width / 2f;
            break;
          case Alignment.Top:
            origin.X -= size.Width;
            break;
        }

        g.DrawString(m_Legend, m_LegendFont, m_LineProperties.Brush, origin);
        m_DrawLegendLocation = origin.X;
      }
    }

    /// <summary>
    /// Lays the axis out along y: Left means left of the axis and Top right of it. Label alignment
    /// runs along y, with Left placing text above the tick, Center centred on it and Top below it.
    /// </summary>
    public class VerticalAxis : Axis {
      public bool ShowLegend = true;
      public bool ShowLabel = true;

      public VerticalAxis() {
      }

      public VerticalAxis(Graph graph) : base(graph) {
      }

      internal override float GraphMin { get { return m_Graph.MinY; } }
      internal override float GraphMax { get { return m_Graph.MaxY; } }

      /// <summary>
      /// Label width goes to the side the label sits on, and height to the vertical overhang: Left
      /// alignment adds it on top, Top adds it at the bottom, and Center adds half to each.
      /// </summary>
      internal override Margins GetMargins(Graphics g, string label, TickProperties tickProperties) {
        Margins rc = GetTickMargins();

        if ((tickProperties.LabelLocation & (Alignment.Left | Alignment.Top)) != 0) {
          SizeF size = g.MeasureString(label, tickProperties.LabelFont);

          switch (tickProperties.LabelLocation) {
            case Alignment.Left:
              rc.Left += size.Width;
              break;
            case Alignment.Top:
              rc.Right += size.Width;
              break;
          }

          switch (tickProperties.LabelAlignment) {
            case Alignment.Left:
              rc.Top += size.Height;
              break;
            case Alignment.Center:
              rc.Bottom += size.Height / 2;
              rc.Top    += size.Height / 2;
              break;
            case Alignment.Top:
              rc.Bottom += size.Height;
              break;
          }
        }

        return rc;
      }

      /// <summary>
      /// The legend sits at the top end of the axis, so Left alignment, which lifts the whole text
      /// above that end, adds its full height on top and Center adds half; Top adds none.
      /// </summary>
      internal override Margins GetLegendMargins(Graphics g) {
        Margins rc = GetTickMargins();

        SizeF size = g.MeasureString(m_Legend, m_LegendFont);

        switch (m_LegendLocation) {
          case Alignment.Left:
           rc.Left += size.Width;
           break;
          case Alignment.Top:
           rc.Right += size.Width;
           break;
        }

        switch (m_LegendAlignment) {
          case Alignment.Left:
            rc.Top += size.Height;
            break;
          case Alignment.Center:
            rc.Top += size.Height / 2f;
            break;
        }

        return rc;
      }

      private Margins GetTickMargins() {
        Margins rc = new Margins();
        rc.Left  = Math.Max((m_MajorTickProperties.Location & Alignment.Left) != 0 ? m_MajorTickProperties.Length : 0,
                              (m_MinorTickProperties.Location & Alignment.Left) != 0 ? m_MinorTickProperties.Length : 0);
        rc.Right = Math.Max((m_MajorTickProperties.Location & Alignment.Top) !=  0 ? m_MajorTickProperties.Length : 0,
                              (m_MinorTickProperties.Location & Alignment.Top)  != 0 ? m_MinorTickProperties.Length : 0);

        return rc;
      }

      internal override void DrawAxis(Graphics g, float length) {
        g.DrawLine(m_LineProperties.Pen, 0, 0, 0, length);
      }

      /// <summary>
      /// Inside the flipped container y grows upward, so value x maps directly to height (x - min)
      /// * scale, and -Length reaches left for Left ticks.
      /// </summary>
      internal override void DrawTick(Graphics g, TickProperties tickProperties, float min, float scale, float x) {
        float yScaled = (float) ((x - min) * scale);

        if ((tickProperties.Location & Alignment.Left) != 0)
          g.DrawLine(m_LineProperties.SolidPen, 0, yScaled, -tickProperties.Length, yScaled);

        if ((tickProperties.Location & Alignment.Top) != 0)
          g.DrawLine(m_LineProperties.SolidPen, 0, yScaled,  tickProperties.Length, yScaled);
      }

      internal override void DrawLabel(Graphics g, TickProperties tickProperties, float labelOffset, float min, float scale, float x) {
        if (!ShowLabel)
          return;

        string xStr = NumberToString(x, FormatterFlags.Label);

        SizeF  size = g.MeasureString(xStr, tickProperties.LabelFont);

        PointF label = new PointF(0,0);
        switch (tickProperties.LabelLocation) {
          case Alignment.Left:
            label.X = -labelOffset - size.Width;
            break;
          case Alignment.Top:
            label.X = labelOffset;
            break;
        }
        
        // Negated because labels are drawn outside the flipped container, where going up the axis
        // means negative y.
        float yScaled = (float) -((x - min) * scale);
        
        switch (tickProperties.LabelAlignment) {
          case Alignment.Left:
            label.Y = yScaled - size.Height;
            break;
          case Alignment.Center:
            label.Y = yScaled - size.Height/2;
            break;
          case Alignment.Top:
            label.Y = yScaled;
            break;
        }

        // -label.Y is the label's bottom and -(label.Y - Height) its top, both as distances up the
        // axis; the label must fit wholly inside the free interval.
        if ((-label.Y < m_DrawLabelLocation[0]) || (-(label.Y - size.Height) > m_DrawLabelLocation[1]))
          return;

        // Labels on the legend's side are dropped if their top rises above the legend's bottom
        // edge.
        if ((m_DrawLegendLocation != null) && (this.m_LegendLocation == tickProperties.LabelLocation) && (label.Y < (float) m_DrawLegendLocation))
          return;

        g.DrawString(xStr, tickProperties.LabelFont, m_LineProperties.Brush, label);

        // A label whose bottom is below the interval midpoint raises the lower bound to its top;
        // any other label lowers the upper bound to its bottom.
        if (-label.Y < (m_DrawLabelLocation[0] + m_DrawLabelLocation[1])/2)
          m_DrawLabelLocation[0] = -(label.Y - size.Height);
        else
          m_DrawLabelLocation[1] = -label.Y;
      }

      /// <summary>
      /// Places the legend beside the top end of the axis, length above the origin, and records its
      /// bottom edge for DrawLabel.
      /// </summary>
      internal override void DrawLegend(Graphics g, float length, float legendOffset) {
        if (!ShowLegend)
          return;

        SizeF size = g.MeasureString(m_Legend, m_LegendFont);

        PointF origin = new PointF(0,0);
        origin.Y -= length;
        switch (m_LegendLocation) {
          case Alignment.Left:
            origin.X -= legendOffset + size.Width;
            break;
          case Alignment.Top:
            origin.X += legendOffset;
            break;
        }

        switch (m_LegendAlignment) {
          case Alignment.Left:
            origin.Y -= size.Height;
            break;
          case Alignment.Center:
            origin.Y -= size.Height / 2f;
            break;
        }
        g.DrawString(m_Legend, m_LegendFont, m_LineProperties.Brush, origin);
        m_DrawLegendLocation = origin.Y + size.Height;
      }
    }
  }
