using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Welsario.Framework.Linq
{
	/// <summary>
	/// A query whose expressions are expanded (see <see cref="ExpressionExpander"/>) before they
	/// reach the wrapped query's provider. Operators applied to it keep it expandable.
	/// </summary>
	public class ExpandableQuery<T> : IOrderedQueryable<T>
	{
		private readonly IQueryable<T> inner;
		private readonly ExpandableQueryProvider provider;

		public ExpandableQuery(IQueryable<T> inner)
		{
			this.inner = inner;
			this.provider = new ExpandableQueryProvider(inner.Provider);
		}

		public Expression Expression
		{
			get { return inner.Expression; }
		}

		public Type ElementType
		{
			get { return typeof(T); }
		}

		public IQueryProvider Provider
		{
			get { return provider; }
		}

		public IEnumerator<T> GetEnumerator()
		{
			// Expansion happens only here and in Execute. The stored expression stays unexpanded,
			// so later operators compose on it first.
			return inner.Provider.CreateQuery<T>(new ExpressionExpander().Visit(inner.Expression)).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public override string ToString()
		{
			return inner.ToString();
		}

		private class ExpandableQueryProvider : IQueryProvider
		{
			private readonly IQueryProvider inner;

			public ExpandableQueryProvider(IQueryProvider inner)
			{
				this.inner = inner;
			}

			public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
			{
				// Wrapping each new query keeps the operators chained after this one expandable.
				// The wrapped provider gets the expression unexpanded until enumeration or
				// execution.
				return new ExpandableQuery<TElement>(inner.CreateQuery<TElement>(expression));
			}

			public IQueryable CreateQuery(Expression expression)
			{
				// The element type comes from IEnumerable<T> on the expression's own type or one
				// of its interfaces. First throws when there is neither.
				Type elementType = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
					.First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
				// Reflection dispatches to the generic overload, so non-generic callers also get
				// an ExpandableQuery back.
				return (IQueryable)GetType().GetMethods().First(m => m.Name == "CreateQuery" && m.IsGenericMethod)
					.MakeGenericMethod(elementType).Invoke(this, new object[] { expression });
			}

			public TResult Execute<TResult>(Expression expression)
			{
				return inner.Execute<TResult>(new ExpressionExpander().Visit(expression));
			}

			public object Execute(Expression expression)
			{
				return inner.Execute(new ExpressionExpander().Visit(expression));
			}
		}
	}
}
