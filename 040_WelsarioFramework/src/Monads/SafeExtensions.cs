/*
 * Applies method to value and returns fallback, which defaults to the type's default, if method
 * throws anything.
 */
using System;

namespace Welsario.Framework.Monads
{
  internal static class SafeExtensions
  {
    public static TOut Safe<TIn, TOut>(this TIn value, Func<TIn, TOut> method, TOut fallback = default(TOut))
    {
      try
      {
        return method(value);
      }
      catch
      {
        return fallback;
      }
    }
  }
}
