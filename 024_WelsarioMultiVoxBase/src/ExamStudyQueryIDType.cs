/*
 * Data-contract enum that says which kind of exam or study identifier a query's string id holds.
 */
using System.Runtime.Serialization;
namespace Welsario.MultiVox.Base
{
	[DataContract]
	public enum ExamStudyQueryIDType
	{
		[EnumMember]
		ExamExternalID,
		[EnumMember]
		ExamID,
		[EnumMember]
		StudyUserID,
		[EnumMember]
		StudyExternalID,
		[EnumMember]
		StudyID
	}
}
