/*
 * Losslessly codes an image as a pyramid of halved levels, and tests that coding along with
 * Huffman and DCT round trips. Compress converts the sY2 image to float, builds a pyramid down to
 * 1x1, keeps the 1x1 value as a base, and then works upward one level at a time. Each level is
 * stored as a delta against the nearest-neighbour upsampling of the reconstruction below it. Large
 * deltas pass through pluggable compress and decompress callbacks, and small ones are kept raw.
 * Decompress replays the deltas from the base upward to rebuild the full-size buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Welsario.Framework.MoreLinq;
using Welsario.Imaging;
using Welsario.Imaging.Native;
using Welsario.Math;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.FolderLoader;
using Welsario.MultiVox.Base.FolderLoader.Base;
using NUnit.Framework;
using Ninject;


namespace Welsario.MultiVox.BaseControllers.PyramidCompression.Tests
{
    [TestFixture(Category = "AUTO")]
    partial class CompressUncompressTest
    {
        /// <summary>
        /// Each pass draws 63 values with Random(0).Next(k). Next(0) and Next(1) both return 0, so
        /// the first two passes test a one-symbol alphabet and k=2 tests values 0 and 1. Decoding
        /// goes through FromStored, so the stored tree bytes must be enough to rebuild the tree,
        /// and Decode is given the symbol count r.Length.
        /// </summary>
        [Test]
        public void DoubleDictHuff()
        {
            for (int k = 0; k < 3; k++)
            {

                var random = new Random(0);
                var r = Enumerable.Range(0, 63).Select(w => (short) random.Next(k)).ToArray();
                var hT = HuffmanTree.Build(HuffmanTree.GetFreq(r));
                var stored = hT.StoreTree();
                var enc2 = hT.Encode(r);
                int treeLen;
                Assert.IsTrue((HuffmanTree.FromStored(stored, out treeLen).Decode(enc2, r.Length)).ToArray().SequenceEqual(r));
            }
            
        }

        [Test]
        public void ZeroesHuff()
        {
            // A single repeated symbol is the degenerate tree case: 64 zeros must still encode and
            // decode back to 64 zeros.
            var r = Enumerable.Repeat((short) 0, 64).ToArray();
            var hT = HuffmanTree.Build(HuffmanTree.GetFreq(r));
            var stored = hT.StoreTree();
            var enc2 = hT.Encode(r);
            int treeLen;
            Assert.IsTrue((HuffmanTree.FromStored(stored, out treeLen).Decode(enc2, r.Length)).ToArray().SequenceEqual(r));
        }

        /// <summary>
        /// The input mixes long runs of 100, short.MinValue and 10000 values from Next(65000) cast
        /// to short. In an unchecked context, values above 32767 wrap to negatives (for example
        /// 40000 becomes -25536), so the alphabet spans nearly the whole signed range.
        /// </summary>
        public void HaffmanProc()
        {
            var random = new Random(0);
            var distr = Enumerable.Repeat((short) 100, 100)
                .Concat(new short[] {-32768})
                .Concat(Enumerable.Range(0, 10000).Select(w => (short) random.Next(65000)))
                .Concat(Enumerable.Repeat((short) 100, 100));
            var r = distr.ToArray();
            var hT = HuffmanTree.Build(HuffmanTree.GetFreq(r));
            var stored = hT.StoreTree();
            var enc2 = hT.Encode(r);
            int treeLen;

            Assert.IsTrue((HuffmanTree.FromStored(stored, out treeLen).Decode(enc2, r.Length)).ToArray().SequenceEqual(r));
        }

        /// <summary>
        /// Each case runs a 1-D DCT over 8 values and inverts it, and the rounded result must equal
        /// the input. In the third case the coefficients are rounded to integers before the
        /// inverse, so that case checks that integer coefficients still reconstruct these small
        /// samples exactly.
        /// </summary>
        public void DCTTest()
        {
            var c1 = new[] { -2, 0, 1, -1, 0, 1, 1, 2 };
            var a11 = new DCT().CompressDCT(c1.Select(w => (double)w).ToArray());
            var r21 = new DCT().InverseDCT(a11).Select(w => (int)System.Math.Round(w, 0)).ToArray();
            Assert.IsTrue(c1.SequenceEqual(r21));

            var c3 = Enumerable.Repeat(2, 8).ToArray();
            var c4 = new DCT().CompressDCT(c3.Select(w => (double)w).ToArray()).ToArray();
            var r24 = new DCT().InverseDCT(c4).Select(w => (int)System.Math.Round(w, 0)).ToArray();
            Assert.IsTrue(c3.SequenceEqual(r24));

            var c5 = new[] { -20, 0, 1, -1, 0, 1, 1, 2 };
            var a25 = new DCT().CompressDCT(c5.Select(w => (double)w).ToArray()).Select(w => (double)System.Math.Round(w, 0)).ToArray();
            var r25 = new DCT().InverseDCT(a25).Select(w => (int)System.Math.Round(w, 0)).ToArray();
            Assert.IsTrue(c5.SequenceEqual(r25));
        }



        /// <summary>
        /// Copies the 8x8 block at block coordinates (row, column) into a row-major array with
        /// index y*8+x. Pixels beyond the right or bottom edge repeat the last column or row. For
        /// example, with width 10, column 1 covers x 8..15, and x 10..15 all read src[9].
        /// </summary>
        private unsafe short[] ReadBlock_8x8(ImageBuffer deltaBuffer, int row, int column)
        {
            var result = new short[64];
            var pitch = deltaBuffer.Pitch;

            for (int y = 0; y < 8; y++)
            {
                short* src;
                if (row * 8 + y < deltaBuffer.Height)
                {
                    src = GetLine(deltaBuffer, row * 8 + y);
                }
                else
                {
                    src = GetLine(deltaBuffer, deltaBuffer.Height - 1);
                }

                for (int x = 0; x < 8; x++)
                {
                    short val;
                    if (column*8 + x < deltaBuffer.Width)
                    {
                        val = src[column*8 + x];
                    }
                    else
                    {
                        val = src[deltaBuffer.Width - 1];
                    }

                    result[y*8 + x] = val;
                }
            }

            return result;
        }

        /// <summary>
        /// Per-coefficient divisors in the same row-major order as the DCT block.
        /// Compress_Block_8x8 divides each coefficient by its entry and DecompressBlock multiplies
        /// it back, so larger entries lose more precision.
        /// </summary>
        private readonly short[] Q_Image = new short[]
                                               {
                                                   1, 4, 4, 8, 8, 1, 1, 4,
                                                   4, 4, 4, 8, 1, 1, 4, 4,
                                                   4, 4, 8, 4, 1, 1, 4, 4,
                                                   8, 8, 4, 4, 1, 1, 4, 4,
                                                   8, 1, 1, 1, 1, 1, 4, 4,
                                                   1, 1, 1, 1, 1, 4, 4, 4,
                                                   1, 4, 4, 4, 4, 4, 4, 4,
                                                   4, 4, 4, 4, 4, 4, 4, 4
                                               };

        /// <summary>
        /// Holds 64 quantised coefficients. Compress_DCT_Blocks puts an empty array here for a
        /// block that is all zeros.
        /// </summary>
        private struct DCTBlock
        {
            public short[] DctBlock { get; set; }
        }


        /// <summary>
        /// Reverses Compress_Block_8x8. It first multiplies each coefficient by its Q entry, then
        /// runs the inverse 1-D DCT down each column into rows, then along each row in place, and
        /// finally rounds to short. Q must have at least 64 entries, because Zip stops at the
        /// shorter sequence.
        /// </summary>
        private short[] DecompressBlock(DCTBlock block, short[] Q)
        {
            var dct = new DCT();

            var bDouble = block.DctBlock.Zip(Q, (w, q) => ((double) w*q)).ToArray();
            var rows = new double[64];
            // column is scratch for both passes. Each row is copied into it before the inverse, so
            // writing the result back into the same row of rows does not disturb input still
            // needed.
            var column = new double[8];
            for (int columnIndex = 0; columnIndex < 8; columnIndex++)
            {
                for (int i = 0; i < 8; i++)
                {
                    column[i] = bDouble[i*8 + columnIndex];
                }

                var ir = dct.InverseDCT(column);

                for (int i = 0; i < 8; i++)
                {
                    rows[i*8 + columnIndex] = ir[i];
                }
            }

            for (int rowIndex = 0; rowIndex < 8; rowIndex++)
            {
                for (int i = 0; i < 8; i++)
                {
                    column[i] = rows[rowIndex*8 + i];
                }

                var ir = dct.InverseDCT(column);

                for (int i = 0; i < 8; i++)
                {
                    rows[rowIndex*8 + i] = ir[i];
                }
            }

            return rows.Select(w => (short) System.Math.Round(w, 0)).ToArray();
        }

        /// <summary>
        /// Applies the forward 1-D DCT to each row into cc, then to each column of cc into tmp,
        /// which gives the 2-D coefficients in row-major order. Each coefficient is then quantised
        /// by its Q entry.
        /// </summary>
        private DCTBlock Compress_Block_8x8(short[] block, short[] Q)
        {
            var dct = new DCT();
            var bD = block.Select(w => (double) w).ToArray();
            var cc = new double[64];
            var tmp = new double[64];
            for (int row = 0; row < 8; row++)
            {
                var r = bD.Skip(row*8).Take(8).ToArray();
                var rC = dct.CompressDCT(r);
                for (int i = 0; i < 8; i++)
                {
                    cc[row*8 + i] = rC[i];
                }
            }
            for (int column = 0; column < 8; column++)
            {
                var col = new double[8];
                for (int i = 0; i < 8; i++)
                {
                    col[i] = cc[i*8 + column];
                }

                var colC = dct.CompressDCT(col);
                for (int i = 0; i < 8; i++)
                {
                    tmp[i*8 + column] = colC[i];
                }
            }            
            // Each coefficient is rounded to short and then integer-divided by q, which truncates
            // toward zero. For example, 13.6 with q=4 becomes 14/4 = 3, and DecompressBlock
            // restores it as 12.
            var blockDcRes = tmp.Zip(Q, (w, q) =>(short) ((short) System.Math.Round(w, 0)/q)).ToArray();

            return new DCTBlock{ DctBlock = blockDcRes};
        }

        /// <summary>
        /// Covers the image with ceil(size/8) blocks per axis. For example, a height of 10 gives
        /// block rows 0 and 1, and the second one is padded by ReadBlock_8x8. A block that is all
        /// zeros is recorded as an empty DCTBlock and skips the transform.
        /// </summary>
        private byte[] Compress_DCT_Blocks(ImageBuffer delta)
        {
            var result = new List<DCTBlock>();
            for (int row = 0; row * 8 < delta.Height; row++)
            {
                for (int column = 0; column * 8 < delta.Width; column++)
                {
                    var block = ReadBlock_8x8(delta, row, column);
                    if (block.All(w => w == 0))
                    {
                        result.Add(new DCTBlock {DctBlock = new short[0] });
                    }
                    else
                    {
                        var compressedBlock = Compress_Block_8x8(block, Q_Image);
                        var r = DecompressBlock(compressedBlock, Q_Image);
             
                        result.Add(compressedBlock);
                    }
                }
            }

            return new byte[0];
        }

        /// <summary>
        /// Reads the layout written by CompressDelta_Simple. The Huffman tree comes first, and
        /// treeLen gives its byte length, so the remaining bytes are the coded symbols.
        /// Width*Height values are decoded and copied one row at a time so that each row lands at
        /// its pitch offset. target must be sY2, because GetLine throws otherwise.
        /// </summary>
        private unsafe void DecompressDelta_Simple(byte[] buffer, ImageBuffer target)
        {
            int treeLen;
            var hTree = HuffmanTree.FromStored(buffer, out treeLen);
            var enc = buffer.Skip(treeLen).ToArray();
            var res = hTree.Decode(enc, target.Width*target.Height).ToArray();
            for (int y = 0; y < target.Height; y++)
            {
                var pRow = GetLine(target, y);
                Marshal.Copy(res, y*target.Width, new IntPtr(pRow), target.Width);
            }
        }

        /// <summary>
        /// Builds a Huffman tree from the frequencies of the delta's own values, then writes the
        /// stored tree followed by the encoded data. DecompressDelta_Simple relies on this order.
        /// </summary>
        private byte[] CompressDelta_Simple(ImageBuffer deltaBuffer)
        {
            var r = GetBufferValues(deltaBuffer);
            var hTree = HuffmanTree.Build(HuffmanTree.GetFreq(r));
            var stored = hTree.StoreTree();
            var enc = hTree.Encode(r);
            return stored.Concat(enc).ToArray();
        }

        [Test]
        public void CompressDecompressBlockWithQuant_Random()
        {
            var random = new Random(0);
            // Samples fall in [-512, 511]. Because quantisation discards precision, the assertion
            // only requires each reconstructed sample to be within 5 of the original.
            var block = Enumerable.Range(0, 64).Select(w => (short) (random.Next(1024) - 512)).ToArray();

            var Q = new short[]
                        {
                            1, 4, 4, 8, 4, 1, 1, 4,
                            4, 4, 4, 8, 1, 1, 4, 4,
                            4, 4, 8, 4, 1, 1, 4, 4,
                            8, 8, 4, 4, 1, 1, 4, 4,
                            4, 1, 1, 1, 1, 1, 4, 4,
                            1, 1, 1, 1, 1, 1, 4, 4,
                            1, 4, 4, 4, 4, 4, 4, 4,
                            4, 4, 4, 4, 4, 4, 4, 4
                        };

            var c = Compress_Block_8x8(block, Q);
            var r = DecompressBlock(c, Q);
            Assert.That(!(block.Zip(r, (a, b) => System.Math.Abs(a - b)).Any(q => q > 5)));
        }


        [Test]
        public void CompressDecompressBlockWithQuant()
        {
            // A smooth ramp from 0 to 63 must survive this quantisation exactly, so the assertion
            // is strict equality.
            var block = Enumerable.Range(0, 64).Select(w => (short) w).ToArray();

            var Q = new short[]
                        {
                            1, 4, 4, 8, 4, 1, 1, 4,
                            4, 4, 4, 8, 1, 1, 4, 4,
                            4, 4, 8, 4, 1, 1, 4, 4,
                            8, 8, 4, 4, 1, 1, 4, 4,
                            4, 1, 1, 1, 1, 1, 4, 4,
                            1, 1, 1, 1, 1, 1, 4, 4,
                            1, 4, 4, 4, 4, 4, 4, 4,
                            4, 4, 4, 4, 4, 4, 4, 4
                        };

            var c = Compress_Block_8x8(block, Q);
            var r = DecompressBlock(c, Q);
            Assert.IsTrue(block.SequenceEqual(r));
        }

        [Test]
        public void CompressDecompressBlock()
        {
            var block = Enumerable.Range(0, 64).Select(w => (short) w).ToArray();

            // With every Q entry set to 1, the only loss is rounding the coefficients to integers,
            // which must not change a 0..63 ramp.
            var dct = Compress_Block_8x8(block, Enumerable.Repeat((short) 1, 64).ToArray());
            var r = DecompressBlock(dct, Enumerable.Repeat((short) 1, 64).ToArray());
            Assert.IsTrue(block.SequenceEqual(r));
        }

        /// <summary>
        /// Loads the folder through the Ninject module and takes only the first frame. The modality
        /// LUT is applied into an sY2 buffer, which is then compressed with debug and threshold
        /// hooks. The test writes a per-level size table, decompresses, and requires every value to
        /// match the LUT output.
        /// </summary>
        public void CompressUncompress(string folder)
        {
            using (var kernel = new StandardKernel(new Welsario.MultiVox.Base.FolderLoader.Module()))
            {
                foreach (var frame in kernel.Get<IFolderLoader>()
                    .LoadFromFolder(folder)
                    .SelectMany(w => w)
                    .Take(1))
                {
                    var uid = folder.GenerateDicomUID((uint) frame.FrameIndex);
                    using (var src = new ImageBuffer(frame.Width, frame.Height, Welsario.Imaging.PixelFormat.sY2))
                    {

                        NativeModalityLut.ApplyLut(frame, src);

                        // The callback increments this counter once per reconstructed level, so
                        // each debug PNG gets a distinct name.
                        int display_Index = 0;

                        var compressed = Compress(src,
                            db => { ThresholdDelta(db, 0.0f); },
                            cb => Debug(cb, frame, string.Format("{0}-{1}", uid, display_Index++)),
                            Compress_DCT_Blocks,
                            DecompressDelta_Simple);

                        // Element c-1 is the total compressed size of the first c deltas. For
                        // example, compressed sizes 2 and 4 give 2 and 6.
                        var compressSizes = Enumerable.Range(1, compressed.Deltas.Length).Select(
                            c => compressed.Deltas.Take(c).Select(w => w.CompressedSize).Sum()).ToArray();
                        // Ratio is the running compressed total times 100, divided by the raw byte
                        // size of that level alone, using integer division. For example, a sum of
                        // 6 against a raw size of 8 gives 75.
                        var cSizes = compressed.Deltas.Zip(compressSizes, (a, b) => new {Delta = a, Sum = b})
                            .Select(c => new
                                             {
                                                 RawSize = c.Delta.RawSize,
                                                 CompressedSize = c.Delta.CompressedSize,
                                                 Ratio = c.Sum*100/c.Delta.RawSize,
                                                 Sum = c.Sum
                                             });
                        var s = cSizes.Select(w => w.ToString()).ToArray();
                        // Writes one line per delta in anonymous-type ToString form to
                        // tbl_<uid>.txt in the current directory.
                        File.WriteAllLines(string.Format("tbl_{0}.txt", uid), s.Select(w => w.ToString()).ToArray());

                        using (var res = Decompress(compressed, DecompressDelta_Simple))
                        {
                            var origValues = GetBufferValues(src);
                            var resultVal = GetBufferValues(res);
                            Assert.IsTrue(origValues.SequenceEqual(resultVal));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the reconstructed level in an Image and copies the frame's LUT parameters (when
        /// present) and inversion, so the PNG is windowed like the source. It writes
        /// cu_&lt;id&gt;.png and then detaches the image from cb.
        /// </summary>
        private void Debug(ImageBuffer cb, Welsario.Imaging.Image frame, string id)
        {
            var img = new Welsario.Imaging.Image(cb);
            if (frame.Lut.Params != null)
            {
                img.Lut.Params = frame.Lut.Params;
            }
            img.Lut.Inversion = frame.Lut.Inversion;
            img.ToFile(string.Format("cu_{0}.png", id), (DrawOverlays)null);
            img.Detach();
        }

        /// <summary>
        /// Sets to 0 every sample whose magnitude is strictly below 2*noiseLevel*sqrt(b), where b
        /// is filled in by BufferAverageDispersion. For example, b=25 and noiseLevel=0.5 give a
        /// threshold of 5, so values -4..4 become 0. The int cast truncates the threshold.
        /// </summary>
        private unsafe void ThresholdDelta(ImageBuffer deltaBuffer, float noiseLevel)
        {
            if (deltaBuffer.Format != Welsario.Imaging.PixelFormat.sY2)
            {
                throw new InvalidOperationException("Format must be sY2");
            }

            float a = 0f;
            float b = 0.0f;

            StatMethods.BufferAverageDispersion(deltaBuffer, new ModalityLut(0, 1), ref a, ref b);

            var treshold = (int) (System.Math.Sqrt(b)*noiseLevel*2);

            for (int i = 0; i < deltaBuffer.Height; i++)
            {
                short* line = GetLine(deltaBuffer, i);
                for (int k = 0; k < deltaBuffer.Width; k++)
                {
                    var val = line[k];
                    if (val < treshold && val > -treshold)
                    {
                        line[k] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Yields successively halved sizes, rounding up, and ends with 1x1 but does not include
        /// the input size itself. For example, 5x3 yields 3x2, 2x1, 1x1, while 1x1 yields nothing.
        /// </summary>
        private static IEnumerable<Size> PyramidSizes(Size sourceSize)
        {
            if (sourceSize.Width <= 1 && sourceSize.Height <= 1)
            {
                yield break;
            }
            var bottomSize = new Size((sourceSize.Width + 1)/2, (sourceSize.Height + 1)/2);
            yield return bottomSize;
            foreach (var s in PyramidSizes(bottomSize))
            {
                yield return s;
            }
        }


        /// <summary>
        /// Addresses the sample at (x, y) as the base pointer plus Pitch*y plus x times the sample
        /// size. A YF sample is a 4-byte float and is truncated toward zero by the cast. An sY2
        /// sample is a 2-byte short. Any other format throws.
        /// </summary>
        private static unsafe short ReadValue(ImageBuffer buffer, int x, int y)
        {
            if (buffer.Format == Welsario.Imaging.PixelFormat.YF)
            {
                var offs = new IntPtr(buffer.Pointer.ToInt64() + buffer.Pitch*y + x*4);
                var f = (float*) offs.ToPointer();
                return (short) (*f);
            }

            if (buffer.Format == Welsario.Imaging.PixelFormat.sY2)
            {
                IntPtr offs = new IntPtr(buffer.Pointer.ToInt64() + buffer.Pitch * y + x * 2);
                short* f = (short*)offs.ToPointer();
                return *f;
            }

            throw new ArgumentException("Format error");
        }

        /// <summary>
        /// One pyramid level's difference data. Type is not set for raw deltas in Compress, so it
        /// keeps its default of 0, which is Raw. RawSize counts bytes at 2 per sample.
        /// </summary>
        private struct Delta
        {
            public DeltaType Type { get; set; }
            public short[] RawDelta { get; set; }
            public byte[] CompressedDelta { get; set; }
            public int RawSize { get; set; }
            public int CompressedSize { get; set; }
        }

        /// <summary>
        /// Holds what Decompress needs: the full size, from which all pyramid sizes are
        /// regenerated; the 1x1 base value; and the deltas ordered from the smallest level up to
        /// full resolution.
        /// </summary>
        private struct CompressStack
        {
            public int Width { get; set; }
            public int Height { get; set; }
            public short BaseLevel;
            public Delta[] Deltas { get; set; }
        }


        /// <summary>
        /// Creates a 1x1 sY2 buffer holding the base value, the root of the reconstruction chain.
        /// The caller owns it and must dispose it.
        /// </summary>
        private static unsafe ImageBuffer GetBaseValueBuffer(short baseValue)
        {
            var result = new ImageBuffer(1, 1, Welsario.Imaging.PixelFormat.sY2);

            var ptr = (short*) result.Pointer.ToPointer();
            *ptr = baseValue;

            return result;
        }

        /// <summary>
        /// Reconstructions are built from integer sY2 buffers, not from the float pyramid. Each
        /// delta therefore matches exactly what Decompress will rebuild from, and rounding does not
        /// accumulate across levels.
        /// </summary>
        private static CompressStack Compress(
            ImageBuffer buffer,
            Action<ImageBuffer> deltaBufferProc,//Обработка дельты
            Action<ImageBuffer> currentCallbackProc,//показ текущего
            Func<ImageBuffer, byte[]> compress,
            Action<byte[], ImageBuffer> decompress)
        {
            if (buffer.Format != Welsario.Imaging.PixelFormat.sY2)
            {
                throw new InvalidOperationException("Format must be sY2");
            }
            using (var ybuf = new ImageBuffer(buffer.Width, buffer.Height, Welsario.Imaging.PixelFormat.YF))
            {
                ImageConverters.Convert(buffer, ybuf);
                // imageSizes[0] is the full size and the last entry is 1x1. For a 1x1 input the
                // array has one entry, the loop never runs, and Deltas is empty.
                var imageSizes = new[] { buffer.Size }.Concat(PyramidSizes(buffer.Size)).ToArray();
                using (var p = new Pyramid(ybuf, imageSizes.Length))
                {
                    var a = p.Buffers.Last();
                    Assert.That(a.Width == 1);
                    Assert.That(a.Height == 1);
                    var result = new CompressStack();
                    result.Width = buffer.Width;
                    result.Height = buffer.Height;
                    var deltas = new List<Delta>();
                    // The 1x1 float average is truncated to short and becomes the base of every
                    // reconstruction.
                    result.BaseLevel = ReadValue(a, 0, 0);
                    var tempBuffers = new List<ImageBuffer>();
                    tempBuffers.Add(GetBaseValueBuffer(result.BaseLevel));
                    // i runs from the 1x1 level down to 1. Level i-1 is coded against the
                    // reconstruction of level i, which is always the last entry of tempBuffers.
                    for (int i = p.Buffers.Length - 1; i > 0; i--)
                    {
                        var targetSize = imageSizes[i - 1];
                        var baseSize = imageSizes[i];
                        using (var delta = new ImageBuffer(targetSize.Width, targetSize.Height, Welsario.Imaging.PixelFormat.sY2))
                        {
                            var target = p.Buffers[i - 1];

                            BuildDelta(delta, target, tempBuffers.Last());
                            // i == 1 produces the full-resolution level, so the delta hook runs on
                            // every level except that one.
                            if (i != 1)
                            {
                                deltaBufferProc.Invoke(delta);
                            }
                            var rawDelta = GetBufferValues(delta);
                            // 576 samples is 24x24. For example, a 20x20 delta (400 samples) is
                            // kept raw as shorts, while 30x20 (600 samples) goes through the
                            // compress callback.
                            if (rawDelta.Length > 576) 
                            {
                                var cdelta = compress.Invoke(delta);
                                deltas.Add(new Delta{ Type = DeltaType.Compr, CompressedDelta = cdelta, RawSize = rawDelta.Length * 2, CompressedSize = cdelta.Length});
                                // The decoded bytes overwrite delta. The reconstruction below then
                                // uses exactly what the decoder will produce, so encoder and
                                // decoder stay in step even if the callback pair is lossy.
                                decompress.Invoke(cdelta, delta);
                            }
                            else
                            {
                                deltas.Add(new Delta { RawDelta = rawDelta, RawSize = rawDelta.Length * 2, CompressedSize = rawDelta.Length*2 });
                            }
                            var newBuffer = new ImageBuffer(target.Width, target.Height, Welsario.Imaging.PixelFormat.sY2);
                            // The new reconstruction becomes the bottom for the next, larger
                            // level.
                            ReconstructFromDelta(newBuffer, tempBuffers.Last(), delta);
                            tempBuffers.Add(newBuffer);
                            currentCallbackProc(newBuffer);
                        }

                    }
                    result.Deltas = deltas.ToArray();
                    // Every reconstruction, including the base buffer, is disposed here, so only
                    // the base value and the deltas leave this method.
                    tempBuffers.ForEach(w => w.Dispose());
                    tempBuffers.Clear();
                    return result;
                }
            }
        }

        /// <summary>
        /// Regenerates the same size list as Compress and starts from the base value. At each step
        /// it builds the next larger level from the previous one plus its delta, then disposes the
        /// previous one. Delta index imageSizes.Length - i - 1 maps the first loop pass to
        /// Deltas[0]. For example, with 4 sizes, i=3,2,1 reads deltas 0,1,2. The caller owns the
        /// returned buffer.
        /// </summary>
        private static ImageBuffer Decompress(CompressStack stack, Action<byte[], ImageBuffer> deltaDecompress)
        {
            var baseSize = new Size(stack.Width, stack.Height);
            var imageSizes = new[] { baseSize }.Concat(PyramidSizes(baseSize)).ToArray();

            var baseValueBuffer = GetBaseValueBuffer(stack.BaseLevel);

            for (int i = imageSizes.Length - 1; i > 0; i--)
            {
                var targetSize = imageSizes[i - 1];
                var buffer = new ImageBuffer(targetSize.Width, targetSize.Height, Welsario.Imaging.PixelFormat.sY2);
                using (var delta = GetDeltaBuffer(stack.Deltas[imageSizes.Length - i - 1], buffer.Size, deltaDecompress))
                {
                    ReconstructFromDelta(buffer, baseValueBuffer, delta);
                }
                baseValueBuffer.Dispose();
                baseValueBuffer = buffer;
            }
            
            return baseValueBuffer;
        }

        /// <summary>
        /// Returns a new sY2 buffer of the given size, which the caller must dispose. For Raw, the
        /// array must hold exactly Width*Height values and is copied row by row to respect the
        /// pitch. For Compr, the callback decodes into the buffer. Any other type throws.
        /// </summary>
        private static unsafe ImageBuffer GetDeltaBuffer(Delta delta, Size size, Action<byte[], ImageBuffer> decompress)
        {
            if (delta.Type == DeltaType.Raw)
            {
                if (delta.RawDelta.Length != size.Width * size.Height)
                {
                    throw new InvalidOperationException("Invalid Size");
                }
                var result = new ImageBuffer(size.Width, size.Height, Welsario.Imaging.PixelFormat.sY2);
                for (int i = 0; i < result.Height; i++)
                {
                    var resLine = GetLine(result, i);
                    Marshal.Copy(delta.RawDelta, i * size.Width, new IntPtr(resLine), size.Width);
                }
                return result;
            }

            if (delta.Type == DeltaType.Compr)
            {
                var buffer = new ImageBuffer(size.Width, size.Height, Welsario.Imaging.PixelFormat.sY2);
                decompress(delta.CompressedDelta, buffer);
                return buffer;
            }

            throw new InvalidOperationException();
        }

        private enum DeltaType
        {
            Raw = 0,
            Compr = 1,
        }

        /// <summary>
        /// Returns a pointer to row y of an sY2 buffer, computed as base plus Pitch*y. It rejects
        /// other formats and any y at or beyond Height.
        /// </summary>
        private static unsafe short* GetLine(ImageBuffer buffer, int y)
        {
            if (buffer.Format != Welsario.Imaging.PixelFormat.sY2)
                throw new InvalidOperationException();
            if (y >= buffer.Height)
                throw new ArgumentException("Y out of range");

            IntPtr pRawRow = buffer.Pointer;
            pRawRow = new IntPtr(pRawRow.ToInt64() + buffer.Pitch * y);
            return (short*)pRawRow.ToPointer();
        }

        /// <summary>
        /// Sets each target sample to the bottom sample at (x/2, y/2) plus the delta, so each
        /// bottom pixel covers a 2x2 patch. The bottom must have the rounded-up half size. For
        /// example, with a target 5 wide and a bottom 3 wide, x=4 reads bottom x=2. The sum wraps
        /// when cast to short.
        /// </summary>
        private static unsafe void ReconstructFromDelta(ImageBuffer targetReconstructed, ImageBuffer bottom,
                                                        ImageBuffer delta)
        {
            if (new[] {targetReconstructed, bottom, delta}.Any(w => w.Format != Welsario.Imaging.PixelFormat.sY2))
            {
                throw new ArgumentException("Must be sY2 format");
            }

            if (bottom.Size != new Size((targetReconstructed.Width + 1)/2, (targetReconstructed.Height + 1)/2))
            {
                throw new InvalidOperationException("bottom size error");
            }

            if (targetReconstructed.Size != delta.Size)
            {
                throw new InvalidOperationException();
            }

            for (int y = 0; y < targetReconstructed.Height; y++)
            {
                short* rRow = GetLine(targetReconstructed, y);
                short* dRow = GetLine(delta, y);
                short* bbYRow = GetLine(bottom, y/2);

                for (int x = 0; x < targetReconstructed.Width; x++)
                {
                    rRow[x] = (short) (bbYRow[x/2] + dRow[x]);
                }
            }
        }

        /// <summary>
        /// Mirrors ReconstructFromDelta. Each delta is the truncated float top sample minus the
        /// bottom sample at (x/2, y/2), so adding it back to the same bottom restores the truncated
        /// top. For example, a top of 7.9 and a bottom of 5 give a delta of 2, and 5 + 2 = 7.
        /// </summary>
        private static unsafe void BuildDelta(ImageBuffer targetDeltaBuffer, ImageBuffer topBuffer, ImageBuffer bottomBuffer)
        {
            if (targetDeltaBuffer.Size != topBuffer.Size)
            {
                throw new InvalidOperationException("targetDeltaBuffer.Size != topBuffer");
            }

            if (topBuffer.Format != Welsario.Imaging.PixelFormat.YF)
            {
                throw new InvalidOperationException("top buffer must be YF");
            }

            if (bottomBuffer.Format != Welsario.Imaging.PixelFormat.sY2 )
            {
                throw new InvalidOperationException("bottom buffer must be sY2");
            }

            if (bottomBuffer.Size != new Size((topBuffer.Width + 1)/2, (topBuffer.Height+1)/2))
            {
                throw new InvalidOperationException("Size error");
            }

            for (int y = 0; y < topBuffer.Height; y++)
            {
                short* tRow = GetLine(targetDeltaBuffer, y);

                for (int x = 0; x < topBuffer.Width; x++)
                {
                    var t = ReadValue(topBuffer, x, y);
                    var b = ReadValue(bottomBuffer, x/2, y/2);
                    tRow[x] = (short) (t - b);
                }
            }
        }
    }
}
