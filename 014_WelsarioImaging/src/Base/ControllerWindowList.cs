using System;
using System.Collections;
using System.Collections.Generic;
using Welsario.Imaging.Base;
namespace Welsario.Imaging.Base
{
    /// <summary>
    /// List of controller windows
    /// </summary>
    /// <typeparam name="T">Some T : IControllerWindow</typeparam>
    public class ControllerWindowList<T> : IEnumerable<T> where T : IControllerWindow
    {
        /// <summary>
        /// Delegate for notify about controller operations
        /// </summary>
        /// <param name="controller">Origin controller</param>
        public delegate void ControllerWindowHandler ( T controller );
        /// <summary>
        /// List changed event
        /// </summary>
        public event EventHandler ListChanged;
        /// <summary>
        /// Window Added event
        /// </summary>
        public event ControllerWindowHandler WindowAdded;
        /// <summary>
        /// Window removed event
        /// </summary>
        public event ControllerWindowHandler WindowRemoved;
        List<T> m_List = new List<T> ();
        /// <summary>
        /// Default constructor
        /// </summary>
        public ControllerWindowList ()
        {
        }
        /// <summary>
        /// Count of all controller actions
        /// </summary>
        public int Count
        {
            get
            {
                return m_List.Count;
            }
        }
        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="index">Action index</param>
        /// <returns>Window at index</returns>
        public T this [ int index ]
        {
            get
            {
                return m_List [ index ];
            }
        }
        /// <summary>
        /// Add new window
        /// </summary>
        /// <param name="obj">New window</param>
        public void Add ( T obj )
        {
            // The list does not reject duplicates; adding a window twice raises WindowAdded twice
            // and keeps two entries.
            m_List.Add ( obj );
            if ( WindowAdded != null ) WindowAdded ( obj );
            if ( ListChanged != null ) ListChanged ( this, EventArgs.Empty );
        }
        /// <summary>
        /// Removes window
        /// </summary>
        /// <param name="obj">Window to remove</param>
        public void Remove ( T obj )
        {
            // WindowRemoved is raised even when the window was not in the list, so handlers run
            // for unknown windows too.
            m_List.Remove ( obj );
            if ( WindowRemoved != null ) WindowRemoved ( obj );
            if ( ListChanged != null ) ListChanged ( this, EventArgs.Empty );
        }
        /// <summary>
        /// Removes window at index
        /// </summary>
        /// <param name="index">window index</param>
        public void RemoveAt ( int index )
        {
            // The window is read before removal so handlers still receive it; an index out of
            // range throws before any event.
            T obj = this [ index ];
            m_List.RemoveAt ( index );
            if ( WindowRemoved != null ) WindowRemoved ( obj );
            if ( ListChanged != null ) ListChanged ( this, EventArgs.Empty );
        }
        /// <summary>
        /// Removes all windows
        /// </summary>
        public void Clear ()
        {
            // WindowRemoved is raised for each window while it is still listed, and handlers must
            // not change this list or the enumeration throws.
            foreach ( T obj in m_List )
            {
                if ( WindowRemoved != null ) WindowRemoved ( obj );
            }
            m_List.Clear ();
            if ( ListChanged != null ) ListChanged ( this, EventArgs.Empty );
        }
        /// <summary>
        /// Sorts window ocording to comparison delegate
        /// </summary>
        /// <param name="comparison">Comparison delegate</param>
        public void Sort ( Comparison<T> comparison )
        {
            // Sorting raises no ListChanged event.
            m_List.Sort ( comparison );
        }
        /// <summary>
        /// Checks if window in the list
        /// </summary>
        /// <param name="obj">Window to check</param>
        /// <returns>true if window in the list otherwise false</returns>
        public bool Contains ( T obj )
        {
            return m_List.Contains ( obj );
        }
        #region IEnumerable Members
        /// <summary>
        /// Retrieves enumerator to iterate wudow list
        /// </summary>
        /// <returns>Enumerator object</returns>
        public IEnumerator<T> GetEnumerator ()
        {
            // Enumerates the live list; changing it during enumeration throws.
            return m_List.GetEnumerator ();
        }
        IEnumerator IEnumerable.GetEnumerator ()
        {
            return GetEnumerator ();
        }
        #endregion
        /// <summary>
        /// Converts list to array
        /// </summary>
        /// <returns>Array of windows</returns>
        public T [] ToArray ()
        {
            return m_List.ToArray ();
        }
        /// <summary>
        /// List changed event
        /// </summary>
        /// <param name="e">Event args</param>
        protected virtual void OnListChanged ( EventArgs e )
        {
            if ( ListChanged != null ) ListChanged ( this, e );
        }
    }
}
