/*
 * Checks that DivToPartByWord splits text into 2 parts of about 9 characters without breaking
 * words. Each part starts with a space, and the last part takes the remaining words.
 */
using NUnit.Framework;
using Welsario.Framework.TypeExtensions;

namespace Welsario.Framework.Tests
{
	[TestFixture]
	public class StringHelperTest
	{
		[Test]
		public void DivToPartByWordKeepsWordsWholeAndGivesTheRestToTheLastPart()
		{
			var parts = StringHelper.DivToPartByWord("one two three four", 9, 2);

			Assert.AreEqual(new[] { " one two", " three four" }, parts);
		}
	}
}
