/*
 * Holds two or three values in public, writable fields; equality and the hash are computed from
 * Value1 and Value2 with the default comparers.
 */
using System;
using System.Collections.Generic;

namespace Welsario.Framework
{
	/// <summary>
	/// A pair of values. Two tuples are equal when both values are equal.
	/// </summary>
	public class Tuple<T1, T2> : IEquatable<Tuple<T1, T2>>
	{
		public T1 Value1;
		public T2 Value2;

		public Tuple()
		{
		}

		public Tuple(T1 value1, T2 value2)
		{
			Value1 = value1;
			Value2 = value2;
		}

		public bool Equals(Tuple<T1, T2> other)
		{
			// A null other gives false, and each value goes through its type's default comparer,
			// so two null values count as equal.
			return other != null
				&& EqualityComparer<T1>.Default.Equals(Value1, other.Value1)
				&& EqualityComparer<T2>.Default.Equals(Value2, other.Value2);
		}

		public override bool Equals(object obj)
		{
			// Any other type, or null, becomes null through as, and the typed Equals answers that
			// with false.
			return Equals(obj as Tuple<T1, T2>);
		}

		public override int GetHashCode()
		{
			// Value1's hash times 31 plus Value2's hash: hashes 2 and 5 give 2 * 31 + 5 = 67. A
			// null value hashes to 0, and overflow wraps unless checked arithmetic is on.
			return EqualityComparer<T1>.Default.GetHashCode(Value1) * 31 + EqualityComparer<T2>.Default.GetHashCode(Value2);
		}
	}

	/// <summary>
	/// Three values.
	/// </summary>
	public class Tuple<T1, T2, T3> : Tuple<T1, T2>
	{
		public T3 Value3;

		public Tuple()
		{
		}

		public Tuple(T1 value1, T2 value2, T3 value3)
			: base(value1, value2)
		{
			Value3 = value3;
		}
	}
}
