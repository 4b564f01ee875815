using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Lock types
    /// </summary>
    [Flags]
    public enum ControllerLockType : long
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
        CursorChange = 0x0800,
        /// <summary>
        /// Names the callers use for the bits above
        /// </summary>
        CONTROLLER_LOCK_ZERO = None,
        CONTROLLER_LOCK_SLICE = SliceChanging,
        CONTROLLER_MOVING_LOCK_SLICE = SliceChanging,
        PositionChanged = SliceChanging,
        LockSeriesChanging = SeriesChange,
        Mouse = MouseDrag,
        Wheel = ModeWheel,
        // DrawBorderController asks for the graphics overlays under this name
        Changing = NeedGraphics,
        // PlayButtonsController locks windows under this name while video plays
        Image = VideoMode,
        AutoFrameSync = 0x1000,
        ContextMenu = 0x4000,
        Ctrl = 0x8000,
        EraseMode = 0x10000,
        IrisChanged = 0x40000,
        Latter = 0x80000,
        LeftButton = 0x100000,
        LeftMousePressed = 0x200000,
        LockSubset = 0x400000,
        Measure = 0x800000,
        OperationMode = 0x1000000,
        OverlayEditing = 0x2000000,
        RightButton = 0x4000000,
        Rotate = 0x8000000,
        TextMeasureMode = 0x10000000,
        LockLayout = 0x20000000,
        Lut = 0x40000000,
        SetLUTText = 0x80000000,
        LutLock = 0x100000000,
        OnlyOneModified = 0x200000000,
        OnlyOneWindow = 0x400000000,
        PermanentUpdateCursor = 0x800000000,
        Changed_Lut = 0x1000000000
    }
    /// <summary>
    /// Lock flags as the callers name them
    /// </summary>
    public static class ControllerLockFlags
    {
        public const ControllerLockType SetLUTText = ControllerLockType.SetLUTText;
        public const ControllerLockType LutLock = ControllerLockType.LutLock;
        public const ControllerLockType OnlyOneModified = ControllerLockType.OnlyOneModified;
        public const ControllerLockType OnlyOneWindow = ControllerLockType.OnlyOneWindow;
    }
    /// <summary>
    /// Lock flags as the callers name them
    /// </summary>
    public static class ControllerLock
    {
        /// <summary>
        /// Another controller drags with the mouse, so dragging must not scroll slices
        /// </summary>
        public const ControllerLockType MouseScrolling = ControllerLockType.MouseDrag;
    }
    /// <summary>
    /// Lock flags as the callers name them
    /// </summary>
    public static class ControllerLockFlag
    {
        /// <summary>
        /// A measurement (length, profile, ...) is being drawn; Escape belongs to it
        /// </summary>
        public const ControllerLockType Length = ControllerLockType.Measure;
    }
    /// <summary>
    /// Lock flags as the callers name them
    /// </summary>
    public static class LockControl
    {
        public static class LockFlags
        {
            public const ControllerLockType Lut = ControllerLockType.Lut;
        }
    }
    /// <summary>
    /// Lock flags as the callers name them
    /// </summary>
    public static class LockFlags
    {
        public const ControllerLockType Slice = ControllerLockType.SliceChanging;
        public const ControllerLockType LockLayout = ControllerLockType.LockLayout;
        public const ControllerLockType Lut = ControllerLockType.Lut;
    }
    /// <summary>
    /// Lock flags as the callers name them
    /// </summary>
    public static class ControllerLockState
    {
        public const ControllerLockType Mouse = ControllerLockType.MouseDrag;
        public const ControllerLockType PermanentUpdateCursor = ControllerLockType.PermanentUpdateCursor;
    }
    /// <summary>
    /// Lock flags a window reads from its controllers
    /// </summary>
    [Flags]
    public enum ControllerWindowFlags : long
    {
        /// <summary>
        /// A controller needs the graphics overlays drawn
        /// </summary>
        LockGraphics = ControllerLockType.NeedGraphics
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
        /// <summary>
        /// Locks of a window's visible frame and of its selected series
        /// </summary>
        [Flags]
        public enum LockFlags : long
        {
            None = 0,
            IsSelLocked = ControllerLockType.SeriesChange,
            IsVisLocked = ControllerLockType.FrameChanged
        }
    }
}
