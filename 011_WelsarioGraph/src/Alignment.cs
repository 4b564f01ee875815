namespace Welsario.Graph
{
    /// <summary>
    /// Side of an axis (or of a tick) on which a thing is placed. Left means below a horizontal axis
    /// or left of a vertical one, Top the opposite side, Center both sides (or centred on the tick).
    /// </summary>
    [System.Flags]
    public enum Alignment
    {
        None = 0,
        Left = 1,
        Top = 2,
        Center = Left | Top,
        Middle = Center,
        First = Left,
        Second = Top,
    }
}
