/*
 * Tests small framework helpers: Hangul romanization, compact DICOM date strings with and without
 * zone offsets, and age strings. It also covers a big-endian binary reader, the XML dump of an
 * object, expandable LINQ predicates, a weak reference counter and the hardlock check. Each test
 * is independent and uses only values built inline.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;
using Welsario.Framework.IO;
using Welsario.Framework.Linq;
using Welsario.Framework.TypeExtensions;
using Welsario.Framework.XmlDumpExtension;

namespace Welsario.Framework.Tests
{
	[TestFixture]
	public class HelpersTest
	{
		[Test]
		public void ToEngRomanizesHangulSyllablesFromTheEmbeddedTable()
		{
			Assert.AreEqual("gim min su", "김민수".ToEng());
		}

		[Test]
		public void DicomDatesAreWrittenAndReadInTheirCompactForm()
		{
			// Year, month and day are written as eight digits with no separators.
			Assert.AreEqual("20240305", StringHelper.ToDicomDateString(new DateTime(2024, 3, 5)));
			// The part after the dot is read as milliseconds.
			Assert.AreEqual(new DateTime(2024, 3, 5, 10, 30, 15, 250), StringHelper.ParseDicomDateTimeString("20240305103015.250"));
			// Dotted dates are accepted on input as well.
			Assert.AreEqual(new DateTime(2024, 3, 5), StringHelper.ParseDicomDateString("2024.03.05"));
		}

		[Test]
		public void DicomDateTimeWithAZoneOffsetIsReadAsUtc()
		{
			// The offset is subtracted to reach UTC: 10:30 at +0300 becomes 07:30, and at -0500 it
			// becomes 15:30.
			Assert.AreEqual(new DateTime(2024, 3, 5, 7, 30, 15), StringHelper.ParseDicomDateTimeString("20240305103015+0300"));
			Assert.AreEqual(new DateTime(2024, 3, 5, 15, 30, 15), StringHelper.ParseDicomDateTimeString("20240305103015-0500"));
		}

		[Test]
		public void AgeStringsUseYearsThenMonthsThenDays()
		{
			var birth = new DateTime(2000, 6, 15);
			// Exactly 21 full years gives the year form.
			Assert.AreEqual("21 г.", DateTimeHelper.GetAgeString(birth, new DateTime(2021, 6, 15), true));
			Assert.AreEqual("12 л.", DateTimeHelper.GetAgeString(birth, new DateTime(2012, 7, 1), true));
			// Under a year the age falls back to whole months: two months and five days show as 2.
			Assert.AreEqual("2 мес.", DateTimeHelper.GetAgeString(birth, new DateTime(2000, 8, 20), true));
			// Ten days within the first month are shown as days.
			Assert.AreEqual("10 дн.", DateTimeHelper.GetAgeString(birth, new DateTime(2000, 6, 25), false));
		}

		[Test]
		public void BigEndianReaderReadsHighByteFirst()
		{
			var reader = new BigEndianBinaryReader(new MemoryStream(new byte[] { 0, 0, 1, 2, 0x12, 0x34 }));
			// Bytes 0, 0, 1, 2 read high byte first give 1 * 256 + 2 = 258; bytes 0x12, 0x34 give
			// 0x1234.
			Assert.AreEqual(258, reader.ReadInt32());
			Assert.AreEqual(0x1234, reader.ReadUInt16());
		}

		public class WriteOnly
		{
			public int Shown = 1;
			/// <summary>
			/// A setter-only property, which the dump must skip instead of failing on the missing
			/// getter.
			/// </summary>
			public string Secret { set { } }
		}

		[Test]
		public void XmlDumpSkipsPropertiesWithoutAPublicGetter()
		{
			StringAssert.Contains("<Shown>1</Shown>", new WriteOnly().XmlDump());
		}

		[Test]
		public void ExpandableQueryRunsPredicatesBuiltFromSeveralLambdas()
		{
			// Starting from False makes the Or branches the only source of matches: w < 2 or w >
			// 8.
			var predicate = PredicateBuilder.False<int>().Or(w => w < 2).Or(w => w > 8);

			var found = Enumerable.Range(0, 10).AsExpandable().Where(predicate).ToArray();

			Assert.AreEqual(new[] { 0, 1, 9 }, found);
			// Expand inlines the combined lambdas, so no Invoke call remains in the expression
			// text.
			Assert.IsFalse(predicate.Expand().ToString().Contains("Invoke"));
		}

		[Test]
		public void WeakRefCounterTellsWhenTheLastUserIsGone()
		{
			var counter = new WeakRefCounter();
			var file = new object();
			counter.Increment(file);
			counter.Increment(file);

			// Two increments on the same object need two decrements; the second returns 0, the
			// count at which the last user is gone.
			Assert.AreEqual(1, counter.Decrement(file));
			Assert.AreEqual(0, counter.Decrement(file));
		}

		[Test]
		public void WithoutADongleHardlockIsNotAvailable()
		{
			// Without the hardware key present, the check reports false.
			Assert.IsFalse(Hardlock.Available);
		}
	}
}
