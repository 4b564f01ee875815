/*
 * Turns a tag code, given either as a hex tag number or as a keyword, into its DicomTableItem,
 * using the tag and keyword dictionaries held by each resolver.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Welsario.Dicom.Lib.Dictionary
{
	public class DicomTagCodeResolver
	{
		DicomKeywordsDictionary _dicomKeywordsDictionary = new DicomKeywordsDictionary();
		DicomTagsDictionary _dicomTagsDictionary = new DicomTagsDictionary();

		public IEnumerable<DicomTableItem> TryResolveTagCodesSequence( string tagCodesSequence ) {
			if( tagCodesSequence.Contains( "." ) )
				throw new NotImplementedException();

			// Returns a one-element array, or null rather than an empty sequence when the code is
			// unknown.
			var codeValue = TryResolveTagCode( tagCodesSequence );
			if (codeValue != null)
				return new[] { codeValue };
			else
				return null;
		}

		public DicomTableItem TryResolveTagCode( string tagCode ) {
			uint uintTagCode;
			DicomTableItem result = null;
			// Text that parses as hexadecimal goes to the tag table and anything else goes to the
			// keyword table, so "00100010" is looked up as 0x00100010. Text made only of the
			// letters A to F would also parse as hex. More than eight hex digits overflow uint, so
			// such text goes to the keyword table.
			if (!uint.TryParse(tagCode, NumberStyles.HexNumber, null, out uintTagCode))
				_dicomKeywordsDictionary.TryGetValue(tagCode, out result);
			else
				_dicomTagsDictionary.TryGetValue(uintTagCode, out result);

			return result;
		}
	}
}
