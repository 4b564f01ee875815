/*
 * Gathers expression helpers: wrapping sequences as ExpandableQuery, running ExpressionExpander
 * over expressions, compiling and invoking lambdas, and turning property-selector lambdas into
 * reflection-based getter and setter delegates. The member helpers chain: GetMemberExpression
 * extracts the member access, GetMemberProperty requires it to be a property, and the get and set
 * builders wrap its accessors, which CompareMembers and CopyMembers then apply to pairs of
 * objects. SingleOrError lets a caller replace the exception raised by Single.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Collections.Generic;

namespace Welsario.Framework.Linq
{
	public static class LinqExtensions
	{
		/// <summary>
		/// An already-expandable query is returned as is, so repeated calls never nest wrappers.
		/// </summary>
		public static IQueryable<T> AsExpandable<T>(this IQueryable<T> query)
		{
			if (query is ExpandableQuery<T>)
				return (ExpandableQuery<T>)query;

			return new ExpandableQuery<T>(query);
		}

		public static IQueryable<T> AsExpandable<T>(this IEnumerable<T> query)
		{
			if (query is ExpandableQuery<T>)
				return (ExpandableQuery<T>)query;

			if (query is IQueryable<T>)
				return new ExpandableQuery<T>((IQueryable<T>)query);

			// A plain in-memory sequence is first lifted with AsQueryable, so the wrapper always
			// holds an IQueryable.
			return new ExpandableQuery<T>(query.AsQueryable());
		}

		public static Expression<TDelegate> Expand<TDelegate>(this Expression<TDelegate> expr)
		{
			return (Expression<TDelegate>) new ExpressionExpander().Visit(expr);
		}

		public static T Evaluate<T>(this T obj)
		{
			return obj;
		}

		/// <summary>
		/// A constant node yields its stored value without compiling; anything else is wrapped in a
		/// parameterless lambda, compiled and invoked, so the expression must not refer to unbound
		/// parameters.
		/// </summary>
		public static T Evaluate<T>(this Expression e)
		{
			if (e.NodeType == ExpressionType.Constant)
			{
				return (T)((ConstantExpression)e).Value;
			}

			return (T) Expression.Lambda(e).Compile().DynamicInvoke();
		}

		public static Expression Expand(this Expression expr)
		{
			return new ExpressionExpander().Visit(expr);
		}

		#region Delegate Invoke Extensions
		/// <summary>
		/// Each overload compiles the expression anew on every call before invoking it.
		/// </summary>
		public static TResult Invoke<TResult>(this Expression<Func<TResult>> expr)
		{
			return expr.Compile().Invoke();
		}

		public static TResult Invoke<T1, TResult>(this Expression<Func<T1, TResult>> expr, T1 arg1)
		{
			return expr.Compile().Invoke(arg1);
		}

		public static TResult Invoke<T1, T2, TResult>(this Expression<Func<T1, T2, TResult>> expr, T1 arg1, T2 arg2)
		{
			return expr.Compile().Invoke(arg1, arg2);
		}

		public static TResult Invoke<T1, T2, T3, TResult>(this Expression<Func<T1, T2, T3, TResult>> expr, T1 arg1, T2 arg2, T3 arg3)
		{
			return expr.Compile().Invoke(arg1, arg2, arg3);
		}

		public static TResult Invoke<T1, T2, T3, T4, TResult>(this Expression<Func<T1, T2, T3, T4, TResult>> expr, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
		{
			return expr.Compile().Invoke(arg1, arg2, arg3, arg4);
		}
		#endregion

		#region Member Access Expressions
		internal static MemberExpression GetMemberExpression<TF, TP>(Expression<Func<TF, TP>> memberLamda)
		{
			if (memberLamda == null)
				throw new ArgumentNullException("memberLamda");

			MemberExpression memberSelectorExpression = null;

			// A selector typed to object boxes value-type members, so x => x.Count with an int
			// Count arrives as Convert(x.Count); the conversion is stripped to reach the member
			// access.
			if (memberLamda.Body.NodeType == ExpressionType.Convert || memberLamda.Body.NodeType == ExpressionType.ConvertChecked)
			{
				var body = ((UnaryExpression)memberLamda.Body).Operand;
				memberSelectorExpression = body as MemberExpression;
			}
			else
			{
				memberSelectorExpression = memberLamda.Body as MemberExpression;
			}

			if (memberSelectorExpression == null)
				throw new ArgumentException(string.Format("Заданное выражение '{0}' не представляет выражение доступа к члену класса.", memberLamda), "propertyExpression");

			return memberSelectorExpression;
		}

		public static PropertyInfo GetMemberProperty<TF, TP>(Expression<Func<TF, TP>> memberLamda)
		{
			PropertyInfo propertyInfo = GetMemberExpression(memberLamda).Member as PropertyInfo;
			if (propertyInfo == null)
				throw new ArgumentException("Заданное выражение не представляет выражение доступа к свойству класса.", "propertyExpression");

			return propertyInfo;
		}


		/// <summary>
		/// The getter is fetched even if non-public; static properties are rejected, and each call
		/// of the returned delegate goes through reflection.
		/// </summary>
		public static Func<TF, TP> GetMemberGetFunc<TF, TP>(Expression<Func<TF, TP>> memberLamda)
		{
			PropertyInfo prop_info = GetMemberProperty(memberLamda);
			MethodInfo getMethod = prop_info.GetGetMethod(true);
			if (getMethod.IsStatic)
				throw new ArgumentException("Заданное выражение представляет выражение доступа к статическому свойству класса.", "propertyExpression");

			return new Func<TF, TP>(obj => (TP) getMethod.Invoke(obj, new object[] {}));
		}

		public static Action<TF, TP> GetMemberSetAction<TF, TP>(Expression<Func<TF, TP>> memberLamda)
		{
			PropertyInfo prop_info = GetMemberProperty(memberLamda);
			MethodInfo setMethod = prop_info.GetSetMethod(true);
			if (setMethod.IsStatic)
				throw new ArgumentException("Заданное выражение представляет выражение доступа к статическому свойству класса.", "propertyExpression");

			return new Action<TF, TP>(delegate(TF obj, TP val)
			{
				setMethod.Invoke(obj, new object[] { val });
			});
		}

		public static Func<TF, object>[] GetMemberGetFuncs<TF>(params Expression<Func<TF, object>>[] memberExpressions)
		{
			return memberExpressions.Select(expr => GetMemberGetFunc(expr)).ToArray();
		}

		public static Action<TF, object>[] GetMemberSetActions<TF>(params Expression<Func<TF, object>>[] memberExpressions)
		{
			return memberExpressions.Select(expr => GetMemberSetAction(expr)).ToArray();
		}

		/// <summary>
		/// Returns true when every listed property is equal on both objects by object.Equals, so
		/// boxed value types compare by value; with no expressions it returns true.
		/// </summary>
		public static bool CompareMembers<TF>(TF obj1, TF obj2, params Expression<Func<TF, object>>[] memberExpressions)
		{
			return !memberExpressions.Any(expr => {
				Func<TF, object> get = GetMemberGetFunc(expr);
				return !Equals(get(obj1), get(obj2));
			});
		}

		/// <summary>
		/// Getter and setter delegates are rebuilt for every expression on every call, and members
		/// are copied in the order given.
		/// </summary>
		public static void CopyMembers<TF>(TF src, TF dst, params Expression<Func<TF, object>>[] memberExpressions)
		{
			foreach (var mem_expr in memberExpressions)
			{
				Func<TF, object> get = GetMemberGetFunc(mem_expr);
				Action<TF, object> set = GetMemberSetAction(mem_expr);

				set(dst, get(src));
			}
		}
		#endregion

		/// <summary>
		/// If exceptionFunc returns an exception, that one is thrown instead; if it returns null,
		/// the original is rethrown with its stack intact. Single fails on zero or several
		/// elements.
		/// </summary>
		public static T SingleOrError<T>(this ExpandableQuery<T> _this, Expression<Func<Exception, Exception>> exceptionFunc)
		{
			try
			{
				 return _this.Single();
			}
			catch (Exception ex)
			{
				var ex2 = exceptionFunc.Compile()(ex);
				if (ex2 != null) throw ex2;
				throw;
			}
		}
	}
}
