/*
 * Huffman tree node: leaves carry a symbol and its count, and internal nodes carry the sum of
 * their children's counts.
 */
namespace Welsario.MultiVox.BaseControllers.PyramidCompression.Tests
{
    public class HaffNode
    {
        public short Value { get; set; }
        public int Frequency { get; set; }
        public HaffNode Right { get; set; }
        public HaffNode Left { get; set; }
        /// <summary>
        /// Build sets ParentL on right children and ParentR on left children.
        /// </summary>
        public HaffNode ParentL { get; set; }
        public HaffNode ParentR { get; set; }

        public bool IsLeaf
        {
            get { return Left == null && Right == null; }
        }
    }
}
