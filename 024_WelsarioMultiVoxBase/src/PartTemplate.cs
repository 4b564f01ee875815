/*
 * Image part choices. Each H_ code has a readable alias with the same value, for example TopHalf
 * equals H_1_1x2, so ToString may return either name.
 */
namespace Welsario.MultiVox.Base
{
	public enum PartTemplate
	{
		H_1_1x3,
		H_3_1x3,
		H_1_1x2,
		H_2_1x2,
		H_1_2x3,
		H_2_2x3,
		/// <summary>The whole image.</summary>
		Image,
		TopThird = H_1_1x3,
		BottomThird = H_3_1x3,
		TopHalf = H_1_1x2,
		BottomHalf = H_2_1x2,
		TopTwoThirds = H_1_2x3,
		BottomTwoThirds = H_2_2x3
	}
}
