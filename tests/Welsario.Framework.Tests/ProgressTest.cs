/*
 * Checks how a PartialProgress maps its own range onto a slice of its parent. The series maps 0..4
 * onto the parent's 0..100, so one series unit is 25. Second covers series 1..2, so second at 50
 * gives series 1.5 and parent 37.5.
 */
using NUnit.Framework;

namespace Welsario.Framework.Tests
{
	[TestFixture]
	public class ProgressTest
	{
		[Test]
		public void PartialProgressMovesItsParentWithinItsPart()
		{
			var parent = new NullProgress { Minimum = 0, Maximum = 100 };
			var series = new PartialProgress(0, 4, parent) { TraceParentValue = true };
			var second = new PartialProgress(series, series.Value + 1, series.Value + 2);

			second.Value = 50;
			Assert.AreEqual(37.5f, parent.Value, 1e-4);
			Assert.AreEqual(1.5f, series.Value, 1e-4);

			// Going past second's range clamps it to the end of its slice: series 2, parent 50.
			// Cancel then travels up to the parent.
			second.Value = 500;
			Assert.AreEqual(50f, parent.Value, 1e-4);

			second.Cancel = true;
			Assert.IsTrue(parent.Cancel);
		}
	}
}
