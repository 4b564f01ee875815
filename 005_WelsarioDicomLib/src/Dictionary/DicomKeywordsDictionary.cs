/*
 * Provides a read-only, keyword-keyed view of the standard DICOM table, so an attribute can be
 * looked up by its keyword instead of its numeric tag. One static table is shared by all
 * instances. It is built from the Values of DicomLib.StandardItems by the factory held in the Lazy
 * wrapper, and every member reads it through Value. Keys compare ordinally ignoring case, so
 * lookups ignore letter case and Keys enumerate in that sorted order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Welsario.Framework.Linq;
using Welsario.Framework.Net4;

namespace Welsario.Dicom.Lib.Dictionary
{
	public class DicomKeywordsDictionary
		: IDicomKeywordsDictionary
	{
		static readonly Welsario.Framework.Net4.Lazy<IDictionary<string, DicomTableItem>> _keywordsDictionary;

		static DicomKeywordsDictionary() {
			_keywordsDictionary = new Welsario.Framework.Net4.Lazy<IDictionary<string, DicomTableItem>>( () => {
				var standardItems = DicomLib.StandardItems;
				var result = new SortedDictionary<string, DicomTableItem>( new LambdaRelationComparer<string>( ( s1, s2 ) => string.Compare( s1, s2, StringComparison.OrdinalIgnoreCase ) ) );
				foreach( var item in standardItems.Values ) {
					AddItemToKeywordTable( result, item );
				}
				return result;
			} );
		}

		/// <summary>
		/// Items with a null keyword are left out. A duplicate keyword, including one that differs
		/// only in case, makes Add throw, and the empty catch drops it, so the item met first in
		/// StandardItems.Values is kept.
		/// </summary>
		[DebuggerNonUserCode()]
		static void AddItemToKeywordTable( IDictionary<string, DicomTableItem> namesDicomTable, DicomTableItem item ) {
			try {
				if( item.Keyword != null )
					namesDicomTable.Add( item.Keyword, item );
			}
			catch {
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException for an unknown keyword; TryGetValue probes without throwing.
		/// </summary>
		public DicomTableItem this[ string key ] { get { return _keywordsDictionary.Value[ key ]; } }

		public int Count { get { return _keywordsDictionary.Value.Count; } }

		public IEnumerable<string> Keys { get { return _keywordsDictionary.Value.Keys; } }

		public IEnumerable<DicomTableItem> Values { get { return _keywordsDictionary.Value.Values; } }

		public bool ContainsKey( string key ) { return _keywordsDictionary.Value.ContainsKey( key ); }

		public IEnumerator<KeyValuePair<string, DicomTableItem>> GetEnumerator() { return _keywordsDictionary.Value.GetEnumerator(); }

		public bool TryGetValue( string key, out DicomTableItem value ) { return _keywordsDictionary.Value.TryGetValue( key, out value ); }

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return ( ( System.Collections.IEnumerable )_keywordsDictionary.Value ).GetEnumerator(); }

		public DicomKeywordsDictionary()
		{
		}
	}
}
