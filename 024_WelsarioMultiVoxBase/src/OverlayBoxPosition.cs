using System.Runtime.Serialization;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Eight positions around the box edges, going clockwise from LeftTop.
	/// </summary>
	[DataContract]
	public enum OverlayBoxPosition
	{
		[EnumMember]
		LeftTop,
		[EnumMember]
		Top,
		[EnumMember]
		RightTop,
		[EnumMember]
		Right,
		[EnumMember]
		RightBottom,
		[EnumMember]
		Bottom,
		[EnumMember]
		LeftBottom,
		[EnumMember]
		Left,
		/// <summary>
		/// Not at an edge: the middle of the box.
		/// </summary>
		[EnumMember]
		Centre,

		// Corner names the overlay text code uses, as aliases of the corners above.
		TopLeft = LeftTop,
		TopRight = RightTop,
		BottomRight = RightBottom,
		BottomLeft = LeftBottom
	}
}
