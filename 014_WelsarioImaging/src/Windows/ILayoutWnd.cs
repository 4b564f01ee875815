using System;
using Welsario.Framework;
using Welsario.Windows.Controls;
using Welsario.Imaging.Base;
using System.Windows.Forms;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Delegate of sheet mode changed event 
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="oldMode">Old value of sheet mode</param>
    /// <param name="newMode">New value of sheet mode</param>
    public delegate void SheetModeChangedEventHandler ( object sender, SheetWindowMode oldMode, SheetWindowMode newMode );
    /// <summary>
    /// Modes of window on sheet
    /// </summary>
    public enum SheetWindowMode
    {
        /// <summary>
        /// Sheet display modes; values are explicit so stored or compared numbers stay stable.
        /// </summary>
        Normal = 0,
        Mode1x1 = 1,
        Hidden = 2,
        /// <summary>
        /// While a window is handled its updates wait until the mode changes (same number as Hidden).
        /// </summary>
        Handling = 2,
        Ignored = 3,
        Thumbnails = 4,
        DicomTable = 5,
        Compound = 6,
        Sheets = 7,
        Maximized = 8,
        Single = 9,
        Preview = 10,
        Image = 11,
        Comments = 12
    }
    /// <summary>
    /// Interface of window which can be placed on sheet
    /// </summary>
    public interface ILayoutWnd : IWin32Window, IImageWindow, IUpdateOverlaysContainer, ILockFlagsObjectContainer,
        IImageSeriesContainer, IFrameSeriesContainer, IControllerWindow, IActiveBorderContainer
    {
        /// <summary>
        /// Version of SheetMode
        /// </summary>
        SheetWindowMode SheetMode { get; }
        /// <summary>
        /// Fires when sheet mode changed
        /// </summary>
        event SheetModeChangedEventHandler SheetModeChanged;
        /// <summary>
        /// Index of window in context of sheet layout
        /// </summary>
        int Index { get;  }
        /// <summary>
        /// Version of Row
        /// </summary>
        int Row { get; set; }
        /// <summary>
        /// Version of Column
        /// </summary>
        int Column { get; set; }
    }
}
