namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Process-wide values shared by every window of the workplace; both stay null until something
    /// assigns them.
    /// </summary>
    public static class WorkplaceParameters
    {
        // kontext uzivatele platny pro workplace
        static public string UserCode { get; set; }
        static public string DepartmentCode { get; set; }
    }
}
