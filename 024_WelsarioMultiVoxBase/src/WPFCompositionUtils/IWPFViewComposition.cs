namespace Welsario.MultiVox.Base.WPFCompositionUtils
{
    /// <summary>
    /// A WPF view (a System.Windows.UIElement) that WPFSwitchController hosts in its panel.
    /// </summary>
    public interface IWPFViewComposition
    {
    }
}
