namespace Welsario.Imaging
{
    /// <summary>
    /// Linear uses a slope and intercept; Table uses an explicit value table.
    /// </summary>
    public enum ModalityLutType
    {
        Linear,
        Table,
        // Other names in LutF and the controllers: InnerTable is the computed (linear) mapping,
        // LUT the explicit table.
        InnerTable = Linear,
        LUT = Table,
    }
}
