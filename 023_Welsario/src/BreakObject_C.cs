partial class BreakObject_C
{
    /// <summary>
    /// Holds no state, so the constructor has nothing to initialise.
    /// </summary>
    public BreakObject_C()
    {
    }
}
