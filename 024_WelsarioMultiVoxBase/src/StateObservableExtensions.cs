namespace Welsario.MultiVox.Base
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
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

        /// <summary>
        /// The collection's CollectionChanged events.
        /// </summary>
        public static IObservable<EventPattern<NotifyCollectionChangedEventArgs>> ToObservableEventPattern<T>(this ObservableCollection<T> collection)
        {
            return Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                h => collection.CollectionChanged += h,
                h => collection.CollectionChanged -= h);
        }

        /// <summary>
        /// The state's ItemChanged events.
        /// </summary>
        public static IObservable<EventPattern<EventArgs>> ToObservableEventPattern<T>(this ICurrentItemState<T> state)
        {
            return Observable.FromEventPattern<EventHandler, EventArgs>(
                h => state.ItemChanged += h,
                h => state.ItemChanged -= h);
        }

        /// <summary>
        /// Adds the items one by one, each raising its own CollectionChanged.
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
                collection.Add(item);
        }
    }
}
