/*
 * Checks the FIR filter wrappers of Welsario.IPP6 and Welsario.IPP4 on float data. The filter
 * keeps its delay line between Process calls, so a later block continues the earlier one, and the
 * in-place and source-to-destination overloads share that state. Mismatched lengths are expected
 * to throw ArgumentException, and an empty buffer an exception naming the IPP status.
 */
using System;
using NUnit.Framework;
using Welsario.IPP6;

namespace Welsario.Imaging.Native.Tests
{
	/// <summary>The FIR filter of Welsario.IPP6 over the IPP stand-in.</summary>
	[TestFixture]
	public class FIRFilterTests
	{
		[Test]
		public void FilterKeepsDelayLineAcrossBlocks()
		{
			// y[n] = 0.5 x[n] + 0.25 x[n-1] + 0.25 x[n-2]
			using (var fir = new FIRFilter64f_32f(new[] { 0.5, 0.25, 0.25 }))
			{
				var first = new float[] { 4, 8 };
				var second = new float[] { 0, 0 };
				using (var a = new IppArrayAdapter<float>(first))
					fir.Process(a);
				var output = new float[2];
				using (var src = new IppArrayAdapter<float>(second))
				using (var dst = new IppArrayAdapter<float>(output))
					fir.Process(src, dst);
				// The first block starts from a zeroed delay line: 0.5*4 = 2, then 0.5*8 + 0.25*4
				// = 5.
				CollectionAssert.AreEqual(new float[] { 2, 5 }, first);
				// The second block continues from 4 and 8: 0.25*8 + 0.25*4, 0.25*8.
				CollectionAssert.AreEqual(new float[] { 3, 2 }, output);
			}
		}

		[Test]
		public void Ipp4FilterPadsDelayLineWithFirstSample()
		{
			// PadDlyLine is set in the initializer, before any Process call. That is why the first
			// output is 4 here instead of the 2 a zeroed delay line gives.
			using (var fir = new Welsario.IPP4.FIRFilter64f_32f(new[] { 0.5, 0.25, 0.25 }) { PadDlyLine = true })
			{
				var data = new float[] { 4, 8, 0 };
				using (var a = new Welsario.IPP4.IppArrayAdapter<float>(data))
					fir.Process(a);
				// The delay line starts at the first sample (4): 4, 0.5*8 + 1 + 1, 0 + 2 + 1.
				CollectionAssert.AreEqual(new float[] { 4, 6, 3 }, data);
			}
		}

		[Test]
		public void ProcessRejectsDifferentLengthsAndReportsIppStatus()
		{
			using (var fir = new FIRFilter64f_32f(new[] { 1.0 }))
			using (var src = new IppArrayAdapter<float>(new float[3]))
			using (var dst = new IppArrayAdapter<float>(new float[2]))
			using (var empty = new IppArrayAdapter<float>(new float[0]))
			{
				// A 3-sample source against a 2-sample destination must throw ArgumentException.
				// The empty buffer must produce an exception whose message carries ippStsSizeErr.
				Assert.Throws<ArgumentException>(() => fir.Process(src, dst));
				Assert.That(() => fir.Process(empty), Throws.Exception.With.Message.Contains("ippStsSizeErr"));
			}
		}
	}
}
