/*
 * Maps keys to values without keeping the keys alive. Each key is held through a WeakReference in
 * a list bucketed by its identity hash, and lookups match by reference among entries whose target
 * is still alive, while values are held strongly. Adding starts a 20-second timer whose callback
 * drops dead entries and empty buckets, and the timer is disposed once no buckets remain. Every
 * member locks clean_lock, which also serialises the timer callback running on a thread-pool
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Welsario.Framework
{
    public class WeakKeyDictionary<Key, T> : IDisposable where Key: class
    {
        private object clean_lock = new object();
        private Timer cleanTimer;

        private void StartTimerIfNeeded()
        {
            lock (clean_lock)
            {
                if (cleanTimer != null)
                    return;
                cleanTimer = new Timer(Clean, null, TimeSpan.FromSeconds(20), TimeSpan.FromSeconds(20));
            }
        }

        /// <summary>
        /// Buckets emptied by Remove still count here until the next Clean drops them, so the timer
        /// keeps running until then.
        /// </summary>
        private void CloseTimerIfNeeded()
        {
            lock (clean_lock)
            {
                if (cleanTimer == null)
                    return;
                if (dictionary.Count != 0)
                    return;
                cleanTimer.Dispose();
                cleanTimer = null;
            }
        }

        /// <summary>
        /// Bucket keys are gathered first and removed after the loop, because the dictionary can't
        /// change while being enumerated. CloseTimerIfNeeded runs while clean_lock is held, which
        /// works because Monitor locks are re-entrant.
        /// </summary>
        private void Clean(object state)
        {
            lock (clean_lock)
            {
                List<int> empty_lists = new List<int>();
                foreach (var w in dictionary)
                {
                    w.Value.RemoveAll(w_ => !w_.Key.IsAlive);
                    if (w.Value.Count == 0)
                        empty_lists.Add(w.Key);
                }
                empty_lists.ForEach(w => dictionary.Remove(w));
                CloseTimerIfNeeded();
            }
        }

        /// <summary>
        /// A bucket may hold several distinct keys with the same identity hash, plus dead entries
        /// waiting for Clean.
        /// </summary>
        readonly Dictionary<int, List<KeyValuePair<WeakReference, T>>> dictionary = new Dictionary<int, List<KeyValuePair<WeakReference, T>>>();

        public void Add(Key key, T value)
        {
            if (key == null)
                throw new ArgumentException("Key can't be null");
            // The identity hash ignores any GetHashCode override, matching the reference
            // comparison used for lookups.
            int hashcode = RuntimeHelpers.GetHashCode(key); 
            lock (clean_lock) {
                List<KeyValuePair<WeakReference, T>> lst;
                if (!dictionary.TryGetValue(hashcode, out lst))
                    lst = dictionary[hashcode] = new List<KeyValuePair<WeakReference, T>>();
                // A live entry for the same object is replaced, so each key has at most one live
                // entry. A miss returns default(KeyValuePair), whose Key is null, which the check
                // below tests.
                var entry = lst.FirstOrDefault(w => w.Key.IsAlive && w.Key.Target == key);
                if (entry.Key != null)
                    lst.Remove(entry);
                lst.Add(new KeyValuePair<WeakReference, T>(new WeakReference(key), value));
                StartTimerIfNeeded();
            }
        }
        public bool ContainsKey(Key key)
        {
            int hashcode = RuntimeHelpers.GetHashCode(key);
            lock (clean_lock)
            {
                List<KeyValuePair<WeakReference, T>> lst;
                if (!dictionary.TryGetValue(hashcode, out lst))
                    return false;
                var entry = lst.FirstOrDefault(w => w.Key.IsAlive && w.Key.Target == key);
                return entry.Key != null;
            }
        }

        public KeyValuePair<Key, T>[] Alive
        {
            get
            {
                // Returns a snapshot array. The object can be collected between IsAlive and
                // Target, so entries whose key reads back null are filtered out after the cast.
                lock (clean_lock)
                    return
                        dictionary.SelectMany(w => w.Value)
                            .Where(w => w.Key.IsAlive)
                            .Select(w => new KeyValuePair<Key, T>((Key)w.Key.Target, w.Value))
                            .Where(w => (object)w.Key != null)
                            .ToArray();


            }
        }

        public bool Remove(Key key)
        {
            int hashcode = RuntimeHelpers.GetHashCode(key);
            lock (clean_lock)
            {
                List<KeyValuePair<WeakReference, T>> lst;
                if (!dictionary.TryGetValue(hashcode, out lst))
                    return false;
                var entry = lst.FirstOrDefault(w => w.Key.IsAlive && w.Key.Target == key);
                if (entry.Key != null)
                {
                    lst.Remove(entry);
                    CloseTimerIfNeeded();
                    return true;
                }
                return false;
            }
        }
        public bool TryGetValue(Key key, out T value)
        {
            int hashcode = RuntimeHelpers.GetHashCode(key);
            lock (clean_lock)
            {
                List<KeyValuePair<WeakReference, T>> lst;
                if (!dictionary.TryGetValue(hashcode, out lst))
                {
                    value = default(T);
                    return false;
                }
                var entry = lst.FirstOrDefault(w => w.Key.IsAlive && w.Key.Target == key);
                if (entry.Key != null)
                {
                    value = entry.Value;
                    return true;
                }
            }
            value = default(T);
            return false;
        }
        public T this[Key key]
        {
            get
            {
                T value;
                // A missing or collected key throws ArgumentException; the setter goes through
                // Add, so it replaces existing entries and rejects null.
                if (!TryGetValue(key, out value))
                    throw new ArgumentException("Key not found");
                return value;
            }
            set
            {
                Add(key, value);
            }
        }

        public void Clear()
        {
            lock (clean_lock)
            {
                dictionary.Clear();
                CloseTimerIfNeeded();
            }
        }

        /// <summary>
        /// Clearing leaves no buckets, which also disposes the timer through CloseTimerIfNeeded.
        /// </summary>
        public void Dispose() {
            Clear();
        }
    }
}
