namespace Welsario.Graph
{
    /// <summary>
    /// What a number on an axis stands for: a position (label) or a distance (span).
    /// </summary>
    public enum FormatterFlags
    {
        Label = 0,
        LabelSpan = 1,
        AxisLabel = Label,
        AxisSpacing = LabelSpan,
    }

    /// <summary>
    /// Turns axis values into text and back.
    /// </summary>
    public interface IFormatter
    {
        float Parse(string src, FormatterFlags flags);
        string ToString(float src, FormatterFlags flags);
    }
}
