namespace Welsario.MultiVox.Base
{
    using System;
    using System.Reactive;
    using System.Reactive.Linq;
    using Welsario.Framework.States;

    public static class StateObservableExtensions
    {
        /// <summary>
        /// Passes on at most one value per interval: the latest one received in it; an interval
        /// without values passes nothing.
        /// </summary>
        public static IObservable<T> ThrottleTimer<T>(this IObservable<T> source, TimeSpan interval)
        {
            return source.Sample(interval);
        }

        /// <summary>
        /// The collection's ItemsChanged events (items added, removed or replaced).
        /// </summary>
        public static IObservable<EventPattern<EventArgs>> ToObservableCollectionEventPattern<T>(this CollectionWithCurrentItem<T> collection)
        {
            return Observable.FromEventPattern<EventHandler, EventArgs>(
                h => collection.ItemsChanged += h,
                h => collection.ItemsChanged -= h);
        }
    }
}
