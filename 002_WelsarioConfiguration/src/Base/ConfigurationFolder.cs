/*
 * Serializable structs that describe a tree of named folders, where each folder holds child
 * folders and string name/value fields.
 */
using System.Runtime.Serialization;

namespace Welsario.Configuration.Base
{
	[DataContract]
	public struct ConfigurationField
	{
		[DataMember]
		public string Name;
		[DataMember]
		public string Value;
	}

	[DataContract]
	public struct ConfigurationFolder
	{
		[DataMember]
		public string Name;
		[DataMember]
		public ConfigurationFolder[] SubFolders;
		[DataMember]
		public ConfigurationField[] Fields;
	}
}
