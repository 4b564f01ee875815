using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Lock types
    /// </summary>
    [Flags]
    public enum ControllerLockType
    {
        /// <summary>
        /// Flag values are single bits so locks of several controllers combine with OR, e.g.
        /// MouseDrag|Keyboard is 0x0201.
        /// </summary>
        None = 0x0000,
        /// <summary>
        /// Mouse drag locked
        /// </summary>
        MouseDrag = 0x0001,
        /// <summary>
        /// Change mode locked
        /// </summary>
        VideoMode = 0x0002,
        /// <summary>
        /// Gui updating locked
        /// </summary>
        NeedGraphics = 0x0004,
        /// <summary>
        /// Series changing locked
        /// </summary>
        SeriesChange = 0x0008,
        /// <summary>
        /// Double click on the image
        /// </summary>
        MouseDoubleClick = 0x0010,
        /// <summary>
        /// locks option
        /// </summary>
        ModeWheel = 0x0020,
        /// <summary>
        /// locks the frame changing
        /// </summary>
        FrameChanged = 0x0040, 
        /// <summary>
        /// checks window activating
        /// </summary>
        WindowActivating = 0x0080,
        /// <summary>
        /// Locks the buttons
        /// </summary>
        EscapeButtonLock = 0x0100,
        /// <summary>
        /// Locks the keyboard buttons
        /// </summary>
        Keyboard = 0x0200,
        /// <summary>
        /// Locks the slice changing
        /// </summary>
        SliceChanging = 0x0400,
        /// <summary>
        /// Locks the cursor change
        /// </summary>
        CursorChange = 0x0800
    }
    /// <summary>
    /// Common controller interface
    /// </summary>
    public interface IController : IDisposable
    {
        /// <summary>
        /// Retrieves/sets controller host object
        /// </summary>
        object ControllerHost { get;set;}
        /// <summary>
        /// List of controller windows
        /// </summary>
        IControllerWindow [] Windows { get; }
        /// <summary>
        /// Version of UserControl
        /// </summary>
        UserControl UserControl { get; }
        /// <summary>
        /// Version of MenuItems
        /// </summary>
        Dictionary<MenuCategory, ToolStripItemCollection> MenuItems { get; }
        /// <summary>
        /// Version of GetLockFlag
        /// </summary>
        ControllerLockType GetLockFlags ( IControllerWindow window );
    }
}
