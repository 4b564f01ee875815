using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Welsario.Framework.Linq
{
	/// <summary>
	/// Rewrites an expression so that calls of other lambda expressions inside it (Invoke nodes,
	/// expr.Invoke(...) and expr.Compile().Invoke(...)) become those lambdas' bodies, with the
	/// arguments in place of the parameters. Query providers that cannot run delegates then see
	/// one plain expression.
	/// </summary>
	public class ExpressionExpander : ExpressionVisitor
	{
		private readonly Dictionary<ParameterExpression, Expression> replacements;

		public ExpressionExpander()
			: this(new Dictionary<ParameterExpression, Expression>())
		{
		}

		private ExpressionExpander(Dictionary<ParameterExpression, Expression> replacements)
		{
			this.replacements = replacements;
		}

		protected override Expression VisitParameter(ParameterExpression node)
		{
			Expression replacement;
			return replacements.TryGetValue(node, out replacement) ? replacement : node;
		}

		protected override Expression VisitInvocation(InvocationExpression node)
		{
			LambdaExpression lambda = AsLambda(node.Expression);
			if (lambda == null)
				return base.VisitInvocation(node);
			return Inline(lambda, node.Arguments);
		}

		protected override Expression VisitMethodCall(MethodCallExpression node)
		{
			// LinqExtensions.Invoke(expr, args...)
			if (node.Method.Name == "Invoke" && node.Method.DeclaringType == typeof(LinqExtensions))
			{
				LambdaExpression lambda = AsLambda(node.Arguments[0]);
				if (lambda != null)
					return Inline(lambda, node.Arguments.Skip(1));
			}
			// expr.Compile().Invoke(args...)
			if (node.Method.Name == "Invoke" && node.Object is MethodCallExpression)
			{
				var compile = (MethodCallExpression)node.Object;
				if (compile.Method.Name == "Compile" && typeof(LambdaExpression).IsAssignableFrom(compile.Method.DeclaringType))
				{
					LambdaExpression lambda = AsLambda(compile.Object);
					if (lambda != null)
						return Inline(lambda, node.Arguments);
				}
			}
			return base.VisitMethodCall(node);
		}

		private Expression Inline(LambdaExpression lambda, IEnumerable<Expression> arguments)
		{
			var map = new Dictionary<ParameterExpression, Expression>(replacements);
			int i = 0;
			foreach (Expression argument in arguments)
				map[lambda.Parameters[i++]] = Visit(argument);
			return new ExpressionExpander(map).Visit(lambda.Body);
		}

		/// <summary>
		/// The lambda an expression stands for: a lambda itself, a quoted one, or a captured
		/// variable or field holding one.
		/// </summary>
		private static LambdaExpression AsLambda(Expression e)
		{
			if (e == null)
				return null;
			if (e.NodeType == ExpressionType.Quote)
				e = ((UnaryExpression)e).Operand;
			if (e is LambdaExpression)
				return (LambdaExpression)e;
			if (e is MemberExpression && typeof(LambdaExpression).IsAssignableFrom(e.Type) && IsClosed(e))
				return (LambdaExpression)Expression.Lambda(e).Compile().DynamicInvoke();
			return null;
		}

		private static bool IsClosed(Expression e)
		{
			while (e is MemberExpression)
				e = ((MemberExpression)e).Expression;
			return e == null || e is ConstantExpression;
		}
	}
}
