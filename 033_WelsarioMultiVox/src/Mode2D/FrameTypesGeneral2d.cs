namespace Welsario.MultiVox.Mode2D
{
    /// <summary>
    /// Panes of the XA mode sheet by window Index (SheetView.SortItemsByIndex): the mask, the
    /// acquired frames, their subtraction and the accumulation.
    /// </summary>
    public enum FrameTypesGeneral2d
    {
        XAmask,
        XA,
        XAsubtraction,
        XAacc,
    }
}
