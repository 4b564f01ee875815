namespace Welsario.Dicom.Lib.Dictionary
{
	/// <summary>
	/// Read-only view of the data dictionary by tag number.
	/// </summary>
	public interface IDicomTagsDictionary : System.Collections.Generic.IReadOnlyDictionary<uint, DicomTableItem>
	{
	}

	/// <summary>
	/// Read-only view of the data dictionary by attribute keyword.
	/// </summary>
	public interface IDicomKeywordsDictionary : System.Collections.Generic.IReadOnlyDictionary<string, DicomTableItem>
	{
	}
}
