  /*
   * Converts between float axis values and dates or durations, treating a value as seconds
   * relative to ZeroDate. It parses and formats label text as a DateTime for the Label flag and as
   * a TimeSpan for LabelSpan.
   */
  using System;
  
  namespace Welsario.Graph {

    public class DateTimeFormatter : IFormatter {
      private string       m_Format;
      private IFormatProvider m_FormatProvider;
      private DateTime     m_ZeroDate = DateTime.MinValue;

      public DateTimeFormatter(DateTime zeroDate) {
        m_ZeroDate = zeroDate;
      }

      public DateTime ZeroDate {
        get {
          return m_ZeroDate;
        }
        set {
          m_ZeroDate = value;
        }
      }

      public string Format {
        get {
          return m_Format;
        }
        set {
          m_Format = value;
        }
      }

      public IFormatProvider FormatProvider {
        get {
          return m_FormatProvider;
        }
        set {
          m_FormatProvider = value;
        }
      }

      /// <summary>
      /// Throws rather than lose precision: any second count that float cannot hold exactly fails,
      /// such as 16777217 seconds or a fraction like 0.1 seconds.
      /// </summary>
      public float ToNumber(DateTime src) {
        TimeSpan ts = src - m_ZeroDate;
        double dRC = ts.TotalSeconds;
        float rc = (float) dRC;

        if (rc != dRC)
          throw new OverflowException("Cannot cast to float");

        return rc;
      }

      public DateTime ToDateTime(float src) {
        return m_ZeroDate.AddSeconds(src);
      }

      public float ToNumber(TimeSpan src) {
        double dRC = src.TotalSeconds;
        float rc = (float) dRC;

        if (rc != dRC)
          throw new OverflowException("Cannot cast to float");

        return rc;
      }

      /// <summary>
      /// Goes through ZeroDate so the result matches what ToDateTime gives for the same value.
      /// </summary>
      public TimeSpan ToTimeSpan(float src) {
        return m_ZeroDate.AddSeconds(src) - m_ZeroDate;
      }

      /// <summary>
      /// Flags other than Label and LabelSpan return 0 without reading src; ToString likewise
      /// returns an empty string for them.
      /// </summary>
      public float Parse(string src, FormatterFlags flags) {
        switch (flags) {
          case FormatterFlags.Label:
            DateTime dt = DateTime.Parse(src, FormatProvider);
            return ToNumber(dt);
          case FormatterFlags.LabelSpan:
            TimeSpan ts = TimeSpan.Parse(src);
            return ToNumber(ts);
        }
        return 0;
      }

      public string ToString(float src, FormatterFlags flags) {
        switch (flags) {
          case FormatterFlags.Label:
            DateTime dt = ToDateTime(src);
            return dt.ToString(this.Format, FormatProvider);
          case FormatterFlags.LabelSpan:
            TimeSpan ts = ToTimeSpan(src);
            return ts.ToString();
        }
        return string.Empty;
      }
    }
  }
