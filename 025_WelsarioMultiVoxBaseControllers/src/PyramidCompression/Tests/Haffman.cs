/*
 * Builds a Huffman code over short values and also run-length encodes the most frequent symbol.
 * Build, or FromStored, must run first because it fills nodesDict, Root and RLENode, which Encode
 * and Decode use. Encode writes each symbol's root-to-leaf path. Runs of the most frequent symbol
 * become its code followed by a three-bit length. StoreTree saves only the frequency table, and
 * FromStored rebuilds the tree from it through the same Build.
 */
using Welsario.Framework.MoreLinq;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Welsario.MultiVox.BaseControllers.PyramidCompression.Tests
{
	public struct HuffFreq
	{
		public short Value { get; set; }
		public int Freq { get; set; }
	}

	public class HuffmanTree
	{
		public HuffFreq[] Freq;

		public HaffNode Root { get; set; }

		public HaffNode RLENode { get; set; }

		/// <summary>
		/// Counts each distinct value and returns the counts in descending order of frequency.
		/// </summary>
		public static HuffFreq[] GetFreq(short[] source)
		{
			var dict = new Dictionary<short, int>();
			for (int i = 0; i < source.Length; i++)
			{
				if (!dict.ContainsKey(source[i]))
				{
					dict.Add(source[i], 0);
				}
				dict[source[i]]++;
			}

			return dict.Select(w => new HuffFreq { Value = w.Key, Freq = w.Value })
					.OrderByDescending(w => w.Freq).ToArray();
		}

		/// <summary>
		/// Layout is a 4-byte entry count followed by 6 bytes per entry (a short value and an int
		/// frequency).
		/// </summary>
		public byte[] StoreTree()
		{
			using (var stream = new MemoryStream(nodesDict.Count * 6))
			{
				using (var writer = new BinaryWriter(stream))
				{
					writer.Write(nodesDict.Count);
					foreach (var w in Freq)
					{
						writer.Write(w.Value);
						writer.Write(w.Freq);
					}
				}

				return stream.ToArray();
			}
		}

		public static HuffmanTree FromStored(byte[] freqStored, out int treeOffset)
		{
			using (var stream = new MemoryStream(freqStored))
			{
				using (var br = new BinaryReader(stream))
				{
					int count = br.ReadInt32();
					var freq = Enumerable.Range(0, count).Select(w => new HuffFreq { Value = br.ReadInt16(), Freq = br.ReadInt32() }).ToArray();

					// The table occupies 4 + 6 × count bytes; for example, 3 entries take 22
					// bytes, and the data after the table starts there.
					treeOffset = count * 6 + 4;

					return Build(freq);
				}
			}
		}

		public static HuffmanTree Build(HuffFreq[] freq)
		{
			var nodes = new List<HaffNode>();
			var tree = new HuffmanTree();
			tree.Freq = freq;

			foreach (var symbol in freq)
			{
				var node = new HaffNode { Value = symbol.Value, Frequency = symbol.Freq };
				nodes.Add(node);
				tree.nodesDict[symbol.Value] = node;
			}

			var orderedNodes = nodes.OrderBy(node => node.Frequency).ToList();
			// Ascending order puts the most frequent node last; among equal frequencies the stable
			// sort keeps the last one in input order.
			tree.RLENode = orderedNodes.Last();

			// Each pass merges the two lowest-frequency nodes into one, so the list shrinks by one
			// per pass. An empty table skips the loop and leaves Root null.
			while (nodes.Count > 1)
			{
				orderedNodes = nodes.OrderBy(node => node.Frequency).ToList();

				if (orderedNodes.Count >= 2)
				{
					var taken = orderedNodes.Take(2).ToList();

					var newNode = new HaffNode()
					{
						Value = -1,
						Frequency = taken[0].Frequency + taken[1].Frequency,
						Left = taken[1],
						Right = taken[0]
					};

					// Flagging the right child with ParentL makes Down emit true for it, which
					// matches Decode moving Right on a true bit.
					taken[0].ParentL = newNode;
					taken[1].ParentR = newNode;

					nodes.Remove(taken[0]);
					nodes.Remove(taken[1]);

					nodes.Add(newNode);
				}
			}

			tree.Root = nodes.FirstOrDefault();

			return tree;
		}

		private IEnumerable<bool> FastThreeBits(bool b1, bool b2, bool b3)
		{
			yield return b1;
			yield return b2;
			yield return b3;
		}

		/// <summary>
		/// Recursing to the root before yielding emits the bits in root-to-leaf order. A lone root
		/// leaf in a single-symbol tree still gets one bit, so its code is never empty.
		/// </summary>
		private IEnumerable<bool> Down(HaffNode node)
		{
			if (node.ParentL != null) { foreach (var b in Down(node.ParentL)) yield return b; yield return true; }
			else if (node.ParentR != null) { foreach (var b in Down(node.ParentR)) yield return b; yield return false; }
			else if (nodesDict.Count == 1)
			{
				yield return true;
			}
		}

		private IEnumerable<bool> Encode(short v)
		{
			var node = nodesDict[v];
			return Down(node);
		}

		public byte[] Encode(short[] source)
		{
			var encodedSource = new List<bool>();
			var rleValue = RLENode.Value;
			int rleCount = 0;

			var rleSymbol = Encode(rleValue).ToArray();
			if (rleSymbol.Length == 0)
			{
				throw new System.InvalidOperationException();
			}

			// Flushes the pending run as chunks of at most 8 repeats. Each chunk is the run
			// symbol's code followed by (length − 1) in three bits, most significant bit first.
			System.Action RleWrite = () =>
			{
				while (rleCount > 0)
				{
					encodedSource.AddRange(rleSymbol);
					var count = rleCount;
					if (count > 8)
					{
						// This keeps ((count − 1) mod 8) + 1, so the remainder goes first. For
						// example, a run of 19 is written as 3, then 8, then 8.
						count -= ((count - 1) / 8) * 8;
					}
					rleCount -= count;
					count--;

					encodedSource.AddRange(FastThreeBits((count & 0x4) != 0, (count & 0x2) != 0, (count & 0x1) != 0));
				}
			};

			for (int i = 0; i < source.Length; i++)
			{
				var s = source[i];
				if (s == rleValue)
				{
					rleCount++;
					continue;
				}

				// The pending run must be flushed before a different symbol so the output keeps
				// the input order.
				RleWrite();

				var encSym = Encode(s);
				encodedSource.AddRange(encSym);
			}

			RleWrite();

			return BitArrayToByteArray(new System.Collections.BitArray(encodedSource.ToArray()));
		}

		private static byte[] BitArrayToByteArray(System.Collections.BitArray bits)
		{
			// Rounds up to whole bytes; 13 bits need 2 bytes, and the unused high bits of the last
			// byte stay zero.
			var ret = new byte[(bits.Length + 7) / 8];
			bits.CopyTo(ret, 0);

			return ret;
		}

		/// <summary>
		/// Stops once count symbols are produced, so the zero padding in the last byte is not
		/// decoded as extra symbols.
		/// </summary>
		public IEnumerable<short> Decode(byte[] bytes, int count)
		{
			int cnt = 0;
			var node = Root;
			var source = new List<short>();
			var rleValue = RLENode.Value;

			var bits = new System.Collections.BitArray(bytes);

			for (int i = 0; i < bits.Length; i++)
			{
				// A single-symbol tree's root has no children, so the node stays at the root,
				// which is a leaf, and each bit yields that symbol.
				if (bits[i]) { if (node.Right != null) node = node.Right; }
				if (!bits[i]) { if (node.Left != null) node = node.Left; }
				if (node.IsLeaf)
				{
					if (node.Value == rleValue)
					{
						var b1 = bits[i + 1];
						var b2 = bits[i + 2];
						var b3 = bits[i + 3];

						// The three bits hold the run length minus one; for example, bits 0,1,0
						// give 2 + 1 = 3 copies.
						var c = ((b1 ? 0x4 : 0x0) | (b2 ? 0x2 : 0x0) | (b3 ? 0x1 : 0x0)) + 1;

						source.AddRange(Enumerable.Repeat(node.Value, c));

						// Adds c − 1 here and 1 more below, so the symbol counter advances by the
						// full run length.
						cnt += c - 1;
						i += 3;
					}
					else
					{
						source.Add(node.Value);
					}

					node = Root;
					cnt++;

					if (cnt == count)
					{
						return source;
					}
				}
			}

			return source;
		}

		/// <summary>
		/// Maps each symbol to its leaf for encoding; encoding a value absent from the table throws
		/// KeyNotFoundException.
		/// </summary>
		readonly Dictionary<short, HaffNode> nodesDict = new Dictionary<short, HaffNode>();
	}
}
