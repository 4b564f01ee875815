/*
 * Exposes the standard DICOM table keyed by numeric tag, read through a static Lazy wrapper around
 * DicomLib.StandardItems. Lookups add two rules that the table itself lacks: group length tags and
 * private creator tags are answered with an entry made on the spot.
 */
using System;
using System.Collections.Generic;
using Welsario.Framework.Net4;

namespace Welsario.Dicom.Lib.Dictionary
{
	public class DicomTagsDictionary : IDicomTagsDictionary
	{
		static readonly Welsario.Framework.Net4.Lazy<IDictionary<uint, DicomTableItem>> _tagsDictionary;

		static DicomTagsDictionary() {
			_tagsDictionary = new Welsario.Framework.Net4.Lazy<IDictionary<uint, DicomTableItem>>( () => DicomLib.StandardItems );
		}

		/// <summary>
		/// Throws KeyNotFoundException only after TryGetValue fails, so the entries made on the
		/// spot are reachable here too.
		/// </summary>
		public DicomTableItem this[ uint key ] { get { DicomTableItem result; if (TryGetValue( key, out result )) return result; else throw new KeyNotFoundException(); } }

		public int Count { get { return _tagsDictionary.Value.Count; } }

		public IEnumerable<uint> Keys { get { return _tagsDictionary.Value.Keys; } }

		public IEnumerable<DicomTableItem> Values { get { return _tagsDictionary.Value.Values; } }

		/// <summary>
		/// Follows the same rules as TryGetValue, so it can return true for a key that Keys, Count
		/// and enumeration do not contain, since those reflect only the table.
		/// </summary>
		public bool ContainsKey( uint key ) {
			var dicomTaggedItem = new DicomTaggedItem( key );
			if( dicomTaggedItem.GroupLength )
				return true;
			// Private creator elements lie from 0x0010 to 0x00FF. Element 0x0011 passes this
			// check, while element 0x1011 falls outside it and goes to the table.
			if( dicomTaggedItem.Private && dicomTaggedItem.ElementNum >= 0x0010 && dicomTaggedItem.ElementNum <= 0x00FF )
				return true;
			return _tagsDictionary.Value.ContainsKey( key );
		}

		public IEnumerator<KeyValuePair<uint, DicomTableItem>> GetEnumerator() { return _tagsDictionary.Value.GetEnumerator(); }

		public bool TryGetValue( uint key, out DicomTableItem value ) {
			var dicomTaggedItem = new DicomTaggedItem( key );
			if (dicomTaggedItem.GroupLength) {
				// A new item is built on each call, so two lookups of the same tag give different
				// instances.
				value = new DicomTableItem( dicomTaggedItem.Tag, "Group Length", DicomLib.VR.UL, 1, 1 );
				return true;
			}
			else if (dicomTaggedItem.Private && dicomTaggedItem.ElementNum >= 0x0010 && dicomTaggedItem.ElementNum <= 0x00FF) {
				value = new DicomTableItem( dicomTaggedItem.Tag, "Private Creator", DicomLib.VR.LO, 1, 1 );
				return true;
			}
			return _tagsDictionary.Value.TryGetValue( key, out value );
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return ( ( System.Collections.IEnumerable )_tagsDictionary.Value ).GetEnumerator(); }

		public DicomTagsDictionary()
		{
		}
	}
}
