namespace Welsario.Imaging
{
    /// <summary>
    /// Linear uses a slope and intercept; Table uses an explicit value table.
    /// </summary>
    public enum ModalityLutType
    {
        Linear,
        Table,
    }
}
