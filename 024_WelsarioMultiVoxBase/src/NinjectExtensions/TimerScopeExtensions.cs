/*
 * Adds a Ninject scope that keeps one instance per time window. Each InTimerScope call creates a
 * callback with its own Guid key. That callback returns a stored scope object as long as
 * Environment.TickCount divided by the period in milliseconds stays the same. When that quotient
 * changes, it stores a new object, and Ninject then creates a fresh instance. Windows line up with
 * the tick count rather than with the moment of first use.
 */
using System;
using System.Collections.Concurrent;
using Ninject.Syntax;

namespace Welsario.MultiVox.Base.NinjectExtensions
{
    public static class TimerScopeExtensions
    {
        private class ScopeLifetimeObject {public int MagicNumber { get; set; }}

        private static ConcurrentDictionary<Guid, ScopeLifetimeObject>  scopeLifeTimerObjects = new ConcurrentDictionary<Guid, ScopeLifetimeObject>();

         private static Func<Ninject.Activation.IContext, object> GetTimerScope(TimeSpan period)
        {
            var scopeID = Guid.NewGuid();
            // A period under one millisecond truncates to 0, and the division in the callback then
            // throws.
            var scopePeriodMs = (int) period.TotalMilliseconds;
            return (c =>
                        {
                            // Example with a 30 s period (30000 ms): ticks 45000 and 59999 both
                            // give 1 and share an instance, while tick 60000 gives 2 and gets a
                            // new one.
                            var magicNumber = Environment.TickCount/scopePeriodMs;
                            ScopeLifetimeObject result;
                            if (scopeLifeTimerObjects.TryGetValue(scopeID, out result))
                            {
                                if (result.MagicNumber == magicNumber)
                                {
                                    return result;
                                }
                            }
                            // This overwrites any older entry for this binding, so the dictionary
                            // holds at most one scope object per InTimerScope call.
                            scopeLifeTimerObjects[scopeID] = result = new ScopeLifetimeObject {MagicNumber = magicNumber};
                            return result;
                        });
        }

        /// <summary>
        /// binds the service to a timer scope in that it creates a new instance after the specified period
        /// </summary>
        /// <param name="period">the time after that the scoped instance is recreated</param>
        public static IBindingNamedWithOrOnSyntax<T> InTimerScope<T>(this IBindingInSyntax<T> syntax, TimeSpan period)
        {
            return syntax.InScope(GetTimerScope(period));
        }
    }
}
