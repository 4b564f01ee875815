/*
 * Keeps a name-sorted collection of sheet layouts and reports changes through four events. Add and
 * Remove ask the user a yes/no question before replacing or deleting an existing entry, and then
 * raise the matching event. A removal raises LayoutRemoving while the entry still exists, then
 * clears the selection, which raises LayoutSelected with a null name. Each event argument looks up
 * the name's sorted index when it is built.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Configuration;
using Welsario.Windows.Forms;

#endregion

namespace Welsario.MultiVox.BaseControllers
{

	public class UserDefinedLayouts
	{
		#region public fields, properties

		public List<string> Names
		{
			// Returns a new list in sorted key order, so changing it leaves the collection
			// untouched.
			get { return new List<string>( m_List.Keys ); }
		}

		public SheetLayout this[string name]
		{
			// An unknown name throws KeyNotFoundException.
			get { return m_List[name]; }
		}

		public int IndexOf(string name)
		{
			// Gives the position in sorted order, or -1 if absent; with "A" and "C" stored, "C"
			// gives 1.
			return m_List.IndexOfKey( name );
		}

		public string Selected
		{
			get { return m_Selected; }
			set
			{
				// An unknown name is stored as null rather than rejected, and the event fires on
				// every set, even when nothing changed.
				if ( value != null && !m_List.ContainsKey( value ) )
				{
					value = null;
				}
				m_Selected = value;

				OnLayoutSelected( new LayoutEventArgs( this, m_Selected ) );
			}
		}

		#endregion
		#region public events

		public event EventHandler<LayoutEventArgs> LayoutChanged;
		public event EventHandler<LayoutEventArgs> LayoutAdded;
		public event EventHandler<LayoutEventArgs> LayoutRemoving;
		public event EventHandler<LayoutEventArgs> LayoutSelected;

		#endregion
		#region public methods

		public bool Add(string name, SheetLayout layout)
		{
			if ( m_List.ContainsKey( name ) )
			{
				if ( QuestionBox.Show(
					string.Format( Resources.String_LayoutController_ReplaceLayout, name ) ) == DialogResult.No ) return false;

				m_List[name] = layout;
				OnLayoutChanged( new LayoutEventArgs( this, name ) );
			}
			else
			{
				m_List.Add( name, layout );
				OnLayoutAdded( new LayoutEventArgs( this, name ) );
			}

			return true;
		}

		public bool Remove(string name)
		{
			if ( m_List.ContainsKey( name ) )
			{
				if ( QuestionBox.Show(
					string.Format( Resources.String_LayoutController_RemoveLayout, name ) ) == DialogResult.No ) return false;

				// Raised before the removal so handlers can still read the entry and its index.
				OnLayoutRemoving( new LayoutEventArgs( this, name ) );
				m_List.Remove( name );
				// Clears the selection after any removal, not only the selected layout's.
				Selected = null;
				return true;
			}
			return false;
		}

		#endregion
		#region protected methods

		protected virtual void OnLayoutChanged(LayoutEventArgs e)
		{
			if(LayoutChanged != null)
				LayoutChanged(this, e);
		}

		protected virtual void OnLayoutAdded(LayoutEventArgs e)
		{
			if(LayoutAdded != null)
				LayoutAdded(this, e);
		}

		protected virtual void OnLayoutRemoving(LayoutEventArgs e)
		{
			if(LayoutRemoving != null)
				LayoutRemoving(this, e);
		}

		protected virtual void OnLayoutSelected(LayoutEventArgs e)
		{
			if(LayoutSelected != null)
				LayoutSelected(this, e);
		}

		#endregion
		#region private fields


		SortedList<string, SheetLayout> m_List = new SortedList<string, SheetLayout>();
		private string m_Selected;


		#endregion
		#region helper classes

		public class LayoutEventArgs : EventArgs
		{
			public readonly string Name;
			public readonly int Index;

			public LayoutEventArgs(UserDefinedLayouts layouts, string name)
			{
				Name = name;
				// A null name gives -1 without a lookup.
				Index = name == null ? -1 : layouts.IndexOf( name );
			}
		}

		#endregion
	}
}
