using System;
using System.Collections;
using System.Collections.Generic;
using Welsario.Imaging.Base;
namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Delegate for controller notify events
    /// </summary>
    /// <param name="controller">Notifyed controller object</param>
    public delegate void ControllerHandler ( IController controller );
    /// <summary>
    /// List of controllers
    /// </summary>
    public class ControllerList : IEnumerable
    {
        /// <summary>
        /// Event for list changed
        /// </summary>
        public event EventHandler ListChanged;
        /// <summary>
        /// Event for added controller
        /// </summary>
        public event ControllerHandler ControllerAdded;
        /// <summary>
        /// Event for removed controller
        /// </summary>
        public event ControllerHandler ControllerRemoved;
        /// <summary>
        /// Plain list: order of addition is kept and duplicates are allowed.
        /// </summary>
        List<IController> m_List;
        /// <summary>
        /// Default constructor 
        /// </summary>
        public ControllerList ()
        {
            m_List = new List<IController> ();
        }
        /// <summary>
        /// Controller action count
        /// </summary>
        public int Count
        {
            get
            {
                return m_List.Count;
            }
        }
        /// <summary>
        /// Get controller action by index
        /// </summary>
        /// <param name="index">Controller action index</param>
        /// <returns>Controller action at specified position</returns>
        public IController this [ int index ]
        {
            get
            {
                return m_List [ index ];
            }
        }
        /// <summary>
        /// Add new controller action
        /// </summary>
        /// <param name="obj">new controller action</param>
        public void Add ( IController obj )
        {
            m_List.Add ( obj );
            if ( ControllerAdded != null ) ControllerAdded ( obj );
            if ( ListChanged != null ) ListChanged ( this, EventArgs.Empty );
        }
        /// <summary>
        /// Remove controller action 
        /// </summary>
        /// <param name="obj">controller action</param>
        public void Remove ( IController obj )
        {
            // ControllerRemoved is raised even when obj was not in the list.
            m_List.Remove ( obj );
            if ( ControllerRemoved != null ) ControllerRemoved ( obj );
            if ( ListChanged != null ) ListChanged ( this, EventArgs.Empty );
        }
        /// <summary>
        /// Removers controller action at index
        /// </summary>
        /// <param name="index">Index of controller</param>
        public void RemoveAt ( int index )
        {
            // Read before removal so ControllerRemoved gets the removed controller.
            IController obj = this [ index ];
            m_List.RemoveAt ( index );
            if ( ControllerRemoved != null ) ControllerRemoved ( obj );
            if ( ListChanged != null ) ListChanged ( this, EventArgs.Empty );
        }
        /// <summary>
        /// Clears controllers list
        /// </summary>
        public void Clear ()
        {
            // Unlike Remove, Clear raises no ControllerRemoved for the controllers it drops, only
            // ListChanged.
            m_List.Clear ();
            if ( ListChanged != null ) ListChanged ( this, EventArgs.Empty );
        }

        /// <summary>
        /// Returns the first controller of exactly type t if exists otherwise returns null
        /// </summary>
        public IController ByType ( Type t )
        {
            // Exact type match; an instance of a subclass of t is not returned.
            foreach ( IController item in this.m_List )
            {
                if ( item.GetType () == t )
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Returns the first object of type "T" if exists otherwise returns null
        /// </summary>
        /// <typeparam name="T">Some type</typeparam>
        /// <returns>First controller of type "T"</returns>
        public T ByType <T>()
        {
            // Unlike ByType(Type), this matches subclasses and interfaces and returns the first in
            // list order.
            foreach ( IController item in this.m_List )
                if ( item is T )
                    return ( T ) item;
            // Returns null for reference types and the zero value for value types when nothing
            // matches.
            return default ( T );
        }
        /// <summary>
        /// Returns true if contains obj
        /// </summary>
        /// <param name="obj">some controller</param>
        /// <returns>true if contains obj otherwise false</returns>
        public bool Contains ( IController obj )
        {
            return m_List.Contains ( obj );
        }
        /// <summary>
        /// Version of Enumerator
        /// </summary>
        /// <returns>Controlers items Enumerator</returns>
        public IEnumerator GetEnumerator ()
        {
            return m_List.GetEnumerator ();
        }
        /// <summary>
        /// Converts list to array
        /// </summary>
        /// <returns>Array of controllers</returns>
        public IController [] ToArray ()
        {
            return m_List.ToArray ();
        }
        /// <summary>
        /// List changed event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnListChanged ( EventArgs e )
        {
            if ( ListChanged != null ) ListChanged ( this, e );
        }
    }
}
