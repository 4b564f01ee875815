using System;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Dicom.Windows
{
    /// <summary>
    /// Pairs of a description and the item shown for it, kept in the order they were added.
    /// </summary>
    public interface IDoubleCash<TDescr, TItem>
    {
        Func<TDescr, TItem, bool> Filter { get; set; }

        /// <summary>
        /// Given a description and the cached descriptions, returns those that belong under it.
        /// </summary>
        Func<TDescr, IEnumerable<TDescr>, IEnumerable<TDescr>> FindSubItemsInGivenList { get; set; }

        void Add(TDescr descr, TItem item);
        TDescr[] GetFilteredDescrs(Func<TDescr, TItem, bool> filter);
        TItem[] GetFilteredItems(Func<TDescr, TItem, bool> filter);
        IEnumerable<TItem> GetChildren(TItem item);
    }

    /// <summary>
    /// IDoubleCash over a plain list, searched linearly.
    /// </summary>
    public class StupidDoubleCash<TDescr, TItem> : IDoubleCash<TDescr, TItem>
    {
        private readonly List<KeyValuePair<TDescr, TItem>> pairs = new List<KeyValuePair<TDescr, TItem>>();

        public Func<TDescr, TItem, bool> Filter { get; set; }
        public Func<TDescr, IEnumerable<TDescr>, IEnumerable<TDescr>> FindSubItemsInGivenList { get; set; }

        public void Add(TDescr descr, TItem item)
        {
            pairs.Add(new KeyValuePair<TDescr, TItem>(descr, item));
        }

        public TDescr[] GetFilteredDescrs(Func<TDescr, TItem, bool> filter)
        {
            return pairs.Where(p => filter(p.Key, p.Value)).Select(p => p.Key).ToArray();
        }

        public TItem[] GetFilteredItems(Func<TDescr, TItem, bool> filter)
        {
            return pairs.Where(p => filter(p.Key, p.Value)).Select(p => p.Value).ToArray();
        }

        public IEnumerable<TItem> GetChildren(TItem item)
        {
            if (FindSubItemsInGivenList == null)
                return new TItem[0];
            var descrs = pairs.Where(p => Equals(p.Value, item)).Select(p => p.Key).ToArray();
            var children = descrs.SelectMany(d => FindSubItemsInGivenList(d, pairs.Select(p => p.Key))).ToArray();
            return pairs.Where(p => children.Contains(p.Key)).Select(p => p.Value).ToArray();
        }
    }

    /// <summary>
    /// Equality comparer from a lambda; every hash code is equal, so Equals decides.
    /// </summary>
    internal class LambdaComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> equals;

        public LambdaComparer(Func<T, T, bool> equals)
        {
            this.equals = equals;
        }

        public bool Equals(T x, T y)
        {
            return equals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return 0;
        }
    }
}
