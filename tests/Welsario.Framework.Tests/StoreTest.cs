/*
 * Tests three storage helpers. RingingReferencesReflector redirects references among loaded
 * IGuidObjects. BinaryBox keeps Guid-keyed binary sections in one stream. MemBufferStream and
 * MemBuffer copy written bytes out. Each test writes through one side of a type and reads back
 * through the other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using NUnit.Framework;

namespace Welsario.Framework.Tests
{
	[TestFixture]
	public class StoreTest
	{
		/// <summary>
		/// A minimal IGuidObject with a field that can point at another shape, giving the reflector
		/// a reference to rewrite.
		/// </summary>
		private class Shape : IGuidObject
		{
			public Guid Guid { get; set; }
			public Shape Target;
		}

		[Test]
		public void ReflectorReplacesPlaceholdersByTheLoadedObjectWithTheSameGuid()
		{
			var guid = Guid.NewGuid();
			var placeholder = new Shape { Guid = guid };
			var pointing = new Shape { Guid = Guid.NewGuid(), Target = placeholder };
			var real = new Shape { Guid = guid };
			var loaded = new List<IGuidObject> { placeholder, pointing, real };

			// The placeholder and real share a Guid. The test expects pointing.Target to end up at
			// real instead of the placeholder object it was given.
			RingingReferencesReflector.Reflect(loaded);

			Assert.AreSame(real, pointing.Target);
		}

		[Test]
		public void BinaryBoxGivesBackEachSectionByGuid()
		{
			Guid first = Guid.NewGuid(), second = Guid.NewGuid();
			var file = new MemoryStream();
			using (var box = new BinaryBox(BinaryBox.BinaryBoxMode.Write, file))
			{
				// In write mode BeginBinary returns 0. In read mode it returns the section's
				// length: 3 bytes for first, 4 for the Int32 in second, and 0 for a Guid never
				// written. Sections can be read in any order.
				Assert.AreEqual(0, box.BeginBinary(first));
				box.Stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
				box.EndBinary();
				box.BeginBinary(second);
				new BinaryWriter(box.Stream).Write(7);
				box.EndBinary();
			}

			using (var box = new BinaryBox(BinaryBox.BinaryBoxMode.Read, file))
			{
				Assert.AreEqual(2, box.BinaryCount);
				Assert.AreEqual(4, box.BeginBinary(second));
				Assert.AreEqual(7, new BinaryReader(box.Stream).ReadInt32());
				box.EndBinary();
				Assert.AreEqual(3, box.BeginBinary(first));
				var data = new byte[10];
				// Asking for 10 bytes yields 3, so reading stops at the end of the current
				// section.
				Assert.AreEqual(3, box.Stream.Read(data, 0, 10));
				box.EndBinary();
				Assert.AreEqual(0, box.BeginBinary(Guid.NewGuid()));
			}
		}

		[Test]
		public void MemBufferStreamGrowsAndHandsOutWhatWasWritten()
		{
			// An initial capacity of 2 is smaller than the 5 bytes written, so the stream has to
			// grow.
			using (var stream = new MemBufferStream(2))
			{
				stream.Write(new byte[] { 9, 8, 7, 6, 5 }, 0, 5);
				using (MemBuffer buffer = stream.ToMemBuffer())
				{
					Assert.AreEqual(new byte[] { 9, 8, 7, 6, 5 }, buffer.ToArray());
					stream.Position = 1;
					// With Position at 1 and the arguments -1 and 3, the test expects FromStream
					// to copy three bytes from the current position: 8, 7 and 6.
					using (MemBuffer part = MemBuffer.FromStream(stream, -1, 3))
						Assert.AreEqual(new byte[] { 8, 7, 6 }, part.ToArray());
				}
			}
		}
	}
}
