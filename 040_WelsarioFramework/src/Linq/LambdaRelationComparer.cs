using System;
using System.Collections.Generic;

namespace Welsario.Framework.Linq
{
	/// <summary>
	/// An IComparer made of a comparison function.
	/// </summary>
	public class LambdaRelationComparer<T> : IComparer<T>
	{
		private readonly Func<T, T, int> compare;

		public LambdaRelationComparer(Func<T, T, int> compare)
		{
			if (compare == null)
				throw new ArgumentNullException("compare");
			this.compare = compare;
		}

		public int Compare(T x, T y)
		{
			return compare(x, y);
		}
	}
}
