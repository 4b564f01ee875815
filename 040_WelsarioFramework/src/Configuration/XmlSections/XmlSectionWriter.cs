using System.IO;

namespace Welsario.Framework.Configuration.XmlSections
{
	/// <summary>
	/// The section writer of <see cref="XmlSection{T}"/>: the same as the data contract one,
	/// writing into a string without the XML declaration.
	/// </summary>
	class XmlSectionWriter : DataContractXmlSectionWriter
	{
		public XmlSectionWriter(StringWriter w)
			: base(w)
		{
		}
	}
}
