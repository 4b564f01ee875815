/*
 * Runs one controller over a changing set of windows of type T. Add, Remove and Clear go through
 * WindowList, whose WindowAdded and WindowRemoved events wire each window up: the window lists
 * this controller, its ActiveChanged and SeriesChanged events are hooked where it supports them,
 * and the subclass's RegisterWindow or UnRegisterWindow runs. Those two events recompute the
 * active windows and their frames, and they raise the count-changed events only when a count
 * differs from the last one seen. ControllerLockFlags merges the lock flags of every controller on
 * one window, and Dispose removes each window in turn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Base;
namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Base class of a group controller
    /// </summary>
    public abstract class GroupController<T> : IController, IGroupController, IDisposable where T : IControllerWindow
    {
        /// <summary>
        /// Window list
        /// </summary>
        protected ControllerWindowList<T> WindowList = new ControllerWindowList<T>();
        /// <summary>
        /// Last active images count
        /// </summary>
        int __last_ActiveImages_count = -1;
        /// <summary>
        /// Last active windows count
        /// </summary>
        int __last_ActiveWindows_count = -1;
        /// <summary>
        /// Default cons
        /// </summary>
        public GroupController()
        {
            // These handlers are hooked in the constructor, so every Add, Remove and Clear on
            // WindowList registers or unregisters the window; Clear raises WindowRemoved for each
            // window before emptying the list.
            WindowList.WindowAdded += new ControllerWindowList<T>.ControllerWindowHandler(WindowList_WindowAdded);
            WindowList.WindowRemoved += new ControllerWindowList<T>.ControllerWindowHandler(WindowList_WindowRemoved);
            MessageLoopFilter.Add();
        }
        /// <summary>
        /// Retrieve list of all controllers of type TT
        /// </summary>
        protected TT[] Get<TT>() where TT : IController
        {
            // Only the exact runtime type matches, so subclasses of TT are not returned. Contains
            // drops repeats, because one controller can sit in several windows' lists: with two
            // windows sharing controller C, the array holds C once.
            List<TT> retVal = new List<TT>();
            Type tType = typeof(TT);
            foreach (IControllerWindow window in WindowList)
                foreach (IController controller in window.ControllerList)
                    if (controller.GetType() == tType && !retVal.Contains((TT)controller))
                        retVal.Add((TT)controller);
            return retVal.ToArray();
        }
        /// <summary>
        /// Returns combined lock flags of the controllers of a window
        /// </summary>
        public ControllerLockType ControllerLockFlags(T window, bool ExceptThis)
        {
            // A window that was never added, or was removed, makes this throw ArgumentException.
            if (!WindowList.Contains(window)) throw new ArgumentException("Window not controlled by controller");
            ControllerLockType retVal = ControllerLockType.None;
            // With ExceptThis true, this controller's own flags are left out: if it reports
            // MouseDrag and another controller reports SeriesChange, the result is SeriesChange
            // alone, otherwise MouseDrag | SeriesChange.
            foreach (IController controller in window.ControllerList)
                if (!ExceptThis || (ExceptThis && this != controller))
                    retVal |= controller.GetLockFlags(window);
            return retVal;
        }
        /// <summary>
        /// Add new controlled window
        /// </summary>
        public void Add(T window)
        {
            WindowList.Add(window);
        }
        /// <summary>
        /// Remove window from controller
        /// </summary>
        public void Remove(T window)
        {
            WindowList.Remove(window);
        }
        /// <summary>
        /// Remove all actions from controller
        /// </summary>
        public void Clear()
        {
            WindowList.Clear();
        }
        /// <summary>
        /// UnRegisterWindow runs first, while the window is still wired up. Then the events are
        /// detached, which works with a new delegate because delegates compare by target and
        /// method. Finally the window drops this controller.
        /// </summary>
        void WindowList_WindowRemoved(T window)
        {
            UnRegisterWindow(window);
            if (window is IActiveBorderContainer)
                ((IActiveBorderContainer)window).ActiveChanged -= new EventHandler(GroupController_ActiveChanged);
            if (window is IImageSeriesContainer)
                ((IImageSeriesContainer)window).SeriesChanged -= new EventHandler(GroupController_SeriesChanged);
            window.ControllerList.Remove(this);
        }
        /// <summary>
        /// This is the reverse of removal: the window lists the controller and the events are
        /// hooked before RegisterWindow runs, so the subclass sees a fully wired window.
        /// </summary>
        void WindowList_WindowAdded(T window)
        {
            window.ControllerList.Add(this);
            if (window is IActiveBorderContainer)
                ((IActiveBorderContainer)window).ActiveChanged += new EventHandler(GroupController_ActiveChanged);
            if (window is IImageSeriesContainer)
                ((IImageSeriesContainer)window).SeriesChanged += new EventHandler(GroupController_SeriesChanged);
            RegisterWindow(window);
        }
        /// <summary>
        /// Fires when active images list changed
        /// </summary>
        public event EventHandler ActiveImagesCountChanged;
        /// <summary>
        /// Returns ctive images array
        /// </summary>
        public Image[] ActiveImages
        {
            get
            {
                // Only active windows that are image series containers with a non-null Frame add
                // an image, so this array can be shorter than ActiveWindows.
                List<Image> retVal = new List<Image>();
                foreach (T window in ActiveWindows)
                    if (window is IImageSeriesContainer && ((IImageSeriesContainer)window).Frame != null)
                        retVal.Add(((IImageSeriesContainer)window).Frame);
                return retVal.ToArray();
            }
        }
        /// <summary>
        /// Returns active windows array
        /// </summary>
        public T[] ActiveWindows
        {
            get
            {
                // Windows that do not implement IActiveBorderContainer never count as active.
                // Order follows WindowList.
                List<T> retVal = new List<T>();
                foreach (T window in WindowList)
                    if (window is IActiveBorderContainer && ((IActiveBorderContainer)window).Active)
                        retVal.Add(window);
                return retVal.ToArray();
            }
        }
        void GroupController_SeriesChanged(object sender, EventArgs e)
        {
            // Without a message loop on this thread the handler does nothing and the stored count
            // stays unchanged.
            if (!Application.MessageLoop) return;
            // The stored count starts at -1, so the first event always raises, even with zero
            // images: -1 differs from 0, so 0 is stored and the event fires.
            if (__last_ActiveImages_count != ActiveImages.Length)
            {
                __last_ActiveImages_count = ActiveImages.Length;
                // The virtual hook runs before the public event handlers.
                OnActiveImagesCountChanged();
                if (ActiveImagesCountChanged != null) ActiveImagesCountChanged(this, e);
            }
        }
        void GroupController_ActiveChanged(object sender, EventArgs e)
        {
            if (!Application.MessageLoop) return;
            // Activation changes which frames count as active, so the image count is checked again
            // first.
            GroupController_SeriesChanged(sender, e);
            if (__last_ActiveWindows_count != ActiveWindows.Length)
            {
                __last_ActiveWindows_count = ActiveWindows.Length;
                OnActiveWindowsCountChanged();
                if (ActiveWindowsCountChanged != null) ActiveWindowsCountChanged(this, e);
            }
        }
        /// <summary>
        /// fires when active windows list changed
        /// </summary>
        public event EventHandler ActiveWindowsCountChanged;
        #region IController Members
        /// <summary>
        /// Returns list of controlled windows
        /// </summary>
        public IControllerWindow[] Windows
        {
            get
            {
                // The array is sized from Count and filled in list order.
                IControllerWindow[] retVal = new IControllerWindow[WindowList.Count];
                int i = 0;
                foreach (IControllerWindow window in WindowList)
                    retVal[i++] = window;
                return retVal;
            }
        }
        /// <summary>
        /// Returns lock  flags
        /// </summary>
        public virtual ControllerLockType GetLockFlags(IControllerWindow window)
        {
            // Subclasses override this to report their locks; the base reports none.
            return ControllerLockType.None;
        }
        /// <summary>
        /// Saved host of controller
        /// </summary>
        object controllerHost;
        /// <summary>
        /// Return or set host of controller
        /// </summary>
        public object ControllerHost
        {
            get
            {
                return controllerHost;
            }
            set
            {
                controllerHost = value;
            }
        }
        /// <summary>
        /// Interface method dispose (releases all resources)
        /// </summary>
        public virtual void Dispose()
        {
            // The loop runs over a copy because Remove changes WindowList, and enumerating the
            // list itself would throw InvalidOperationException.
            foreach (T window in WindowList.ToArray())
                this.Remove(window);
        }
        #endregion
        #region IGroupController Members

        /// <summary>
        /// The cast throws InvalidCastException for a window that is not a T.
        /// </summary>
        void IGroupController.Add(IControllerWindow window)
        {
            Add((T)window);
        }

        void IGroupController.Remove(IControllerWindow window)
        {
            Remove((T)window);
        }

        #endregion
        /// <summary>
        /// Subclasses attach their own handling here after the base wiring; UnRegisterWindow runs
        /// before that wiring is undone.
        /// </summary>
        protected abstract void RegisterWindow(T window);
        protected abstract void UnRegisterWindow(T window);
        /// <summary>
        /// User control of the controller
        /// </summary>
        public abstract UserControl UserControl
        {
            get;
        }
        /// <summary>
        /// Menu items of the controller
        /// </summary>
        public abstract Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get;
        }
        /// <summary>
        /// Empty hooks for subclasses, called just before the matching public events.
        /// </summary>
        protected virtual void OnActiveImagesCountChanged()
        {
        }

        protected virtual void OnActiveWindowsCountChanged()
        {
        }
    }
}
