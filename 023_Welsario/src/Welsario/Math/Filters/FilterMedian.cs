namespace Welsario.Math.Filters
{
    /// <summary>
    /// Declares no members; it holds no state or operations.
    /// </summary>
    public class FilterMedian
    {
    }
}
