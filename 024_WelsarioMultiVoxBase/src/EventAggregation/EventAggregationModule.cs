/*
 * Provides a publish/subscribe hub built on Reactive Extensions subjects, keyed by event type.
 * GetEvent and GetEventWeakly share one Subject per type. Publish pushes only to a subject that
 * some earlier call has already created. The weak variant wraps that subject in WeakObservable,
 * which forwards events only while a lifetime object is alive. It holds each observer through a
 * weak reference kept alive by finalizer re-registration. EventAggregator<TEvent> narrows the same
 * logic to one event type over its own private hub.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;
using Nailhang;
using Ninject;
using Ninject.Modules;
using System.Collections.Concurrent;
using System.Reactive.Linq;
using System.Reactive;
using System.Runtime.CompilerServices;

namespace Welsario.MultiVox.Base.EventAggregation
{
    [Module]
    [ModuleDescription("EventAggregation модуль. Для Publish/Subscribe. Интерфейс оформлен для работы с Reactive Extensions")]
    public class EventAggregationModule : NinjectModule
    {
        public override void Load()
        {
            // InSingletonScope makes every injected IEventAggregator share one subject dictionary,
            // so publishers and subscribers meet.
            Kernel.Bind<IEventAggregator>().To<EventAggregator>().InSingletonScope();
        }
    }

    public static class Extensions
    {
        public static IObservable<TEvent> GetEventOn<TEvent>(this IEventAggregator aggregator, IScheduler scheduler)
        {
            // ObserveOn moves delivery of each event onto the given scheduler instead of the
            // publisher's thread.
            return aggregator.GetEvent<TEvent>().ObserveOn(scheduler);
        }

        /// <summary>
        /// Подписка на событие с привязкой к жизненному циклу объекта. При уничтожении объект подписка автоматически удаляется
        /// </summary>
        /// <param name="lifetimeObject">Объект жизненного цикла. При уничтожении объекта удалится подписка</param>
        public static IObservable<TEvent> GetEventWeaklyOn<TEvent>(this IEventAggregator aggregator, object lifetimeObject, IScheduler scheduler)
        {
            return aggregator.GetEventWeakly<TEvent>(lifetimeObject).ObserveOn(scheduler);
        }
    }

    public class EventAggregator : IEventAggregator
    {
        readonly ConcurrentDictionary<Type, Object> subjects = new ConcurrentDictionary<Type, Object>();

        #region IEventAggregator Members.

        public IObservable<TEvent> GetEvent<TEvent>()
        {
            // GetOrAdd creates at most one subject per exact TEvent type; a subscriber to a base
            // type does not see events published under a derived type.
            return (ISubject<TEvent>)subjects.GetOrAdd(typeof(TEvent), t => new Subject<TEvent>());
        }

        public IObservable<TEvent> GetEventWeakly<TEvent>(object lifeTimeObject)
        {
            var evt = (ISubject<TEvent>)subjects.GetOrAdd(typeof(TEvent), t => new Subject<TEvent>());

            return new WeakObservable<TEvent>(new WeakReference(lifeTimeObject), evt);
        }

        public void Publish<TEvent>(TEvent e)
        {
            Object obj;
            // The subject is looked up by the static type TEvent, and if no one has requested that
            // type yet the event is silently dropped.
            if (subjects.TryGetValue(typeof(TEvent), out obj))
            {
                var evt = (ISubject<TEvent>)obj;
                evt.OnNext(e);
            }
        }

        #endregion
        
        class WeakObservable<TEvent>: IObservable<TEvent>
        {
            public WeakObservable(WeakReference  lifeTimeWeak, IObservable<TEvent> sourceEvents)
            {
                this.lifeTimeWeak = lifeTimeWeak;
                this.sourceEvents = sourceEvents;
            }

            public IDisposable Subscribe(IObserver<TEvent> observer)
            {
                lock (subscribers)
                {
                    // The second argument, true, tracks resurrection, so Target stays reachable
                    // while the DependentObserver is resurrected by its finalizer. Nothing else
                    // holds the DependentObserver strongly.
                    var weakObserver = new WeakReference(new DependentObserver(lifeTimeWeak, observer), true);
                    subscribers.Add(weakObserver);
                    // The source is subscribed only when the first observer arrives, which sets
                    // watch before the remover below captures it.
                    if (subscribers.Count == 1)
                        Attach();
                    return new ListRemover<WeakReference>(subscribers, weakObserver, watch);
                }
            }
            private void Attach()
            {
                watch = sourceEvents.Subscribe(w =>
                {
                    // Events are forwarded only while the lifetime object still exists; otherwise
                    // the whole source subscription is torn down.
                    if (lifeTimeWeak.IsAlive && lifeTimeWeak.Target != null)
                    {
                        var removeWeak = new Stack<WeakReference>();
                        lock (subscribers)
                        {
                            // The snapshot lets dead observers be collected into removeWeak and
                            // removed after the loop, without changing the list while iterating
                            // it.
                            foreach (var obs in subscribers.ToArray())
                            {
                                var realObs = (IObserver<TEvent>)obs.Target;
                                if (realObs != null)
                                    realObs.OnNext(w);
                                else
                                    removeWeak.Push(obs);
                            }
                            while (removeWeak.Count > 0)
                            {
                                subscribers.Remove(removeWeak.Pop());
                            }
                            // When the last observer has been collected, the source subscription
                            // is released.
                            if (subscribers.Count == 0)
                                watch.Dispose();
                        }
                    }
                    else
                    {
                        if (watch != null)
                            watch.Dispose();
                        lock (subscribers)
                        {
                            subscribers.Clear();
                        }
                    }
                });
            }

            /// <summary>
            /// Зависит от объекта по слабой ссылке
            /// </summary>
            class DependentObserver : IObserver<TEvent>
            {
                public DependentObserver(WeakReference lifetimeWR, IObserver<TEvent> obs)
                {
                    this.lifetimeWR = lifetimeWR;
                    this.obs = obs;
                }
                public void OnCompleted()
                {
                    obs.OnCompleted();
                }

                public void OnError(Exception error)
                {
                    obs.OnError(error);
                }

                public void OnNext(TEvent value)
                {
                    obs.OnNext(value);
                }

                /// <summary>
                /// While the lifetime object is alive, re-registering keeps this observer in
                /// finalization instead of letting it be collected, so its weak reference stays
                /// valid. Once the lifetime object dies, the observer is collected and pruned on
                /// the next event.
                /// </summary>
                ~DependentObserver()
                {
                    if (lifetimeWR.IsAlive)
                        GC.ReRegisterForFinalize(this);
                }

                readonly WeakReference lifetimeWR;
                readonly IObserver<TEvent> obs;
            }

            /// <summary>
            /// отписывается по dispose
            /// </summary>
            class ListRemover<T> : IDisposable
            {
                public ListRemover(List<T> list, T observer, IDisposable disposeOnCount0)
                {
                    this.list = list;
                    this.observer = observer;
                    this.disposeOnCount0 = disposeOnCount0;
                }
                public void Dispose()
                {
                    // It locks the same list that Subscribe and Attach lock, so removal cannot
                    // interleave with dispatch.
                    lock (list)
                    {
                        list.Remove(observer);
                        if (list.Count == 0)
                            disposeOnCount0.Dispose();
                    }
                }
                readonly List<T> list;
                readonly T observer;
                readonly IDisposable disposeOnCount0;
            }



            readonly WeakReference lifeTimeWeak;

            readonly IObservable<TEvent> sourceEvents;
            readonly List<WeakReference> subscribers = new List<WeakReference>();
            IDisposable watch;
        }


    }

    /// <summary>
    /// Шлюз для отправки только одного типа сообщений
    /// </summary>
    public class EventAggregator<TEvent>: IEventAggregator<TEvent>
    {
        public IObservable<TEvent> GetEvent()
        {
            return eventAggregator.GetEvent<TEvent>();
        }

        public IObservable<TEvent> GetEventWeakly(object lifeTimeObject)
        {
            return eventAggregator.GetEventWeakly<TEvent>(lifeTimeObject);
        }

        public void Publish(TEvent e)
        {
            eventAggregator.Publish(e);
        }

        /// <summary>
        /// Each instance creates its own hub, so it does not share events with the singleton
        /// IEventAggregator or with other instances.
        /// </summary>
        readonly EventAggregator eventAggregator = new EventAggregator();
    }
}
