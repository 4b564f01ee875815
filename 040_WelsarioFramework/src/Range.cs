namespace Welsario.Framework
{
	/// <summary>
	/// Whole numbers from Start up to End, End not included.
	/// </summary>
	public struct Range
	{
		private readonly int start;
		private readonly int end;

		public Range(int start, int end)
		{
			this.start = start;
			this.end = end;
		}

		public int Start { get { return start; } }
		public int End { get { return end; } }
		public int Width { get { return end - start; } }

		public bool Contains(int value)
		{
			return value >= start && value < end;
		}

		public override string ToString()
		{
			return "[" + start + ", " + end + ")";
		}
	}
}
