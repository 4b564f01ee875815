/*
 * Data-contract enum naming image data formats, distinct from the DbHost ImageType flags.
 */
using System.Runtime.Serialization;
namespace Welsario.MultiVox.Base
{
	[DataContract]
	public enum ImageType
	{
		[EnumMember]
		RenderedJpeg,
		[EnumMember]
		ImageSigned16Bit,
		[EnumMember]
		ImageGrayscale8Bit
	}
}
