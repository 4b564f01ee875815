/*
 * Checks PhaseBilinear on a 2x2 field at its centre, with the result given in the field's own
 * units.
 */
using NUnit.Framework;
using Welsario.MultiVox.Base.Bitmaps;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class InterpolationTest
	{
		[Test]
		public void PhaseBilinearGivesTheValueInTheFieldsUnits()
		{
			// Values within -2..2 (nyquist 2): halfway between 0.5 and 1 lies 0.75.
			var field = new float[] { 0.5f, 1f, 0.5f, 1f };
			// At (0.5, 0.5) each of the four samples weighs a quarter: (0.5 + 1 + 0.5 + 1) / 4 =
			// 0.75.
			Assert.AreEqual(0.75f, Interpolation.PhaseBilinear(field, 2, 2, new Vector2(0.5, 0.5), 2f).Value, 1e-5);
		}
	}
}
