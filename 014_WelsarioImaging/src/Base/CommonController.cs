using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging.Windows;
namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Common controller
    /// This is controller which controllin all windows in at least one moment 
    /// WindowList(list of the windows) is readonly one
    /// </summary>
    /// <typeparam name="T">Some window type</typeparam>
    public abstract class CommonController<T> : IController, IDisposable where T : IControllerWindow
    {
        /// <summary>
        /// the one of already existes handled windows
        /// </summary>
        protected T mWindow;
        /// <summary>
        /// Return handled window 
        /// Always the same
        /// </summary>
        public T Window
        {
            // Set once in the constructor and never changed by this class.
            get
            {
                return mWindow;
            }
        }
        /// <summary>
        /// Combined lock flags of all controllers of the window
        /// </summary>
        public ControllerLockType ControllerLockFlags
        {
            get
            {
                // Unlike the group version, this includes this controller's own flags and has no
                // ExceptThis option.
                ControllerLockType retVal = ControllerLockType.None;
                T Window = this.Window;
                foreach ( IController controller in Window.ControllerList )
                {
                    retVal |= controller.GetLockFlags ( Window );
                }
                return retVal;
            }
        }
        /// <summary>
        /// Default constructor for CommonController class
        /// </summary>
        /// <param name="window">Handled window</param>
        public CommonController ( T window )
        {
            mWindow = window;
        }
        #region IController Members
        /// <summary>
        /// Version of Windows
        /// Array of a windows which the action are operated with
        /// </summary>
        public IControllerWindow [] Windows
        {
            get
            {
                // Always exactly one element, even when the window is null.
                IControllerWindow [] retVal = new IControllerWindow [ 1 ];
                retVal [ 0 ] = Window;
                return retVal;
            }
        }
        /// <summary>
        /// Version of GetLockFlags
        /// </summary>
        public ControllerLockType GetLockFlags ( IControllerWindow window )
        {
            // The window argument is ignored because this controller handles only its own window.
            return GetLockFlags ( );
        }
        /// <summary>
        /// Retrieves lock flags 
        /// </summary>
        public virtual ControllerLockType GetLockFlags ( )
        {
            return ControllerLockType.None;
        }
        /// <summary>
        /// Host of controller
        /// </summary>
        private object controllerHost;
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
        /// Disposes the controller
        /// </summary>
        public virtual void Dispose ()
        {
            // Unregistered before leaving the window's ControllerList, so teardown still sees this
            // controller there.
            UnRegisterWindow ( Window );
            Window.ControllerList.Remove ( this );
        }
        /// <summary>
        /// Unregisters window
        /// </summary>
        protected abstract void UnRegisterWindow ( T window );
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
        #endregion
    }
}
