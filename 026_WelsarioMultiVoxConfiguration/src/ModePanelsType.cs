namespace Welsario.MultiVox.Configuration
{
    /// <summary>
    /// Panel layout used by the mode screens; the comments describe where lists and series are
    /// placed.
    /// </summary>
    public enum ModePanelsType
    {
        CommonPanelStyle,
        TwoPanelsType, //Списки слева, справа - серии
        FullScreenPanelType,
        TwoPanelsLeftDockType, //Списки слева, серии снизу

        // Names the mode screens use for the same layouts.
        ControllersOnLeft = CommonPanelStyle,
        TwoPanels = TwoPanelsType,
        FullScreen = FullScreenPanelType,
        TwoPanelsLeftDockWithControllerSwitch = TwoPanelsLeftDockType,

        // Names the modes combine as flags; each pair ORs to the layout it stands for.
        Seriesshow = CommonPanelStyle,
        Controller = CommonPanelStyle,
        WithFileList = TwoPanelsType,
        WithScannerControl = TwoPanelsType,
        Extended = CommonPanelStyle,
        Lite = CommonPanelStyle,
        Slices = FullScreenPanelType,
    }
}
