/*
 * Turns property-access lambdas into property names and raises PropertyChanged for several names
 * or expressions in one call. Both ToPropertyName forms accept only a lambda whose body reads an
 * instance property directly, e.g. () => Name or x => x.Name, both giving "Name". Any other lambda
 * throws ArgumentException. The expression-based RaisePropertyChanged overloads return the object
 * so calls can be chained.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Welsario.Framework.Notifications
{
  public static class NotificationObjectExtensions
  {
    /// <summary>
    /// Converts from PropertyExpression to Property Name
    /// </summary>
    /// <typeparam name="T">Class</typeparam>
    /// <param name="propertyExpression">Property Expression</param>
    /// <returns>Property Name string</returns>
    public static string ToPropertyName<T>(Expression<Func<T>> propertyExpression)
    {
      if (propertyExpression == null)
        throw new ArgumentNullException("propertyExpression");

      MemberExpression memberExpression = propertyExpression.Body as MemberExpression;

      // A method call or a conversion fails here; when the lambda's result type is object and the
      // property is a value type, the compiler inserts a conversion node, so the body is not a
      // MemberExpression.
      if (memberExpression == null)
        throw new ArgumentException("Заданное выражение не представляет выражение доступа к члену класса.", "propertyExpression");

      var property = memberExpression.Member as PropertyInfo;
      // A field access passes the previous check but is rejected here.
      if (property == null)
        throw new ArgumentException("Заданное выражение не представляет выражение доступа к свойству класса.", "propertyExpression");

      var getMethod = property.GetGetMethod(true);
      if (getMethod.IsStatic)
        throw new ArgumentException("Заданное выражение представляет выражение доступа к статическому свойству класса.", "propertyExpression");

      return memberExpression.Member.Name;
    }

    /// <summary>
    /// The receiver only lets the compiler infer TO; its value is never read, so even null works.
    /// </summary>
    public static string ToPropertyName<TO, T>(this TO _this, Expression<Func<TO, T>> propertyExpression)
    {
      return ToPropertyName(propertyExpression);
    }

    public static string ToPropertyName<TF, TP>(Expression<Func<TF, TP>> propertyExpression)
    {
      if (propertyExpression == null)
        throw new ArgumentNullException("propertyExpression");

      MemberExpression memberExpression = propertyExpression.Body as MemberExpression;

      if (memberExpression == null)
        throw new ArgumentException("Заданное выражение не представляет выражение доступа к члену класса.", "propertyExpression");

      var property = memberExpression.Member as PropertyInfo;
      if (property == null)
        throw new ArgumentException("Заданное выражение не представляет выражение доступа к свойству класса.", "propertyExpression");

      var getMethod = property.GetGetMethod(true);
      if (getMethod.IsStatic)
        throw new ArgumentException("Заданное выражение представляет выражение доступа к статическому свойству класса.", "propertyExpression");

      return memberExpression.Member.Name;
    }

    /// <summary>
    /// Raise PropertyChanged event
    /// </summary>
    public static void RaisePropertyChanged(this INotificationObject _this, params string[] propertyNames)
    {
      if (propertyNames == null)
        throw new ArgumentNullException("propertyNames");
      // Names are raised one at a time, in the order given; an empty array raises nothing.
      foreach (var name in propertyNames)
        _this.RaisePropertyChanged(name);
    }

    public static INotificationObject RaisePropertyChanged<T>(this INotificationObject _this, params Expression<Func<T>>[] propertyExpressions)
    {

      // Each expression is converted and raised in turn, so a bad expression throws after the
      // earlier names have already been raised.
      foreach (var propertyExpression in propertyExpressions)
      {
        _this.RaisePropertyChanged(ToPropertyName(propertyExpression));
      }
      return _this;
    }

    public static INotificationObject RaisePropertyChanged<TC, TP>(this INotificationObject _this, params Expression<Func<TC, TP>>[] propertyExpressions)
    {
      foreach (var propertyExpression in propertyExpressions)
      {
        _this.RaisePropertyChanged(ToPropertyName(propertyExpression));
      }
      return _this;
    }

  }
}
