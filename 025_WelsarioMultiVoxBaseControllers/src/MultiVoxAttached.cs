using System.Runtime.CompilerServices;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// A value of type TValue attached to objects of type TKey (a series, a window) by the code
    /// that made them, and read elsewhere. Keys are held weakly: an attached value lives as long
    /// as its key.
    /// </summary>
    public static class MultiVoxAttached<TKey, TValue> where TKey : class
    {
        public static readonly AttachedValues Default = new AttachedValues();

        public sealed class AttachedValues
        {
            private readonly ConditionalWeakTable<TKey, StrongBox<TValue>> table = new ConditionalWeakTable<TKey, StrongBox<TValue>>();

            /// <summary>
            /// Reading a key that has no value throws KeyNotFoundException.
            /// </summary>
            public TValue this[TKey key]
            {
                get
                {
                    StrongBox<TValue> box;
                    if (!table.TryGetValue(key, out box))
                        throw new System.Collections.Generic.KeyNotFoundException();
                    return box.Value;
                }
                set
                {
                    table.GetOrCreateValue(key).Value = value;
                }
            }

            public bool ContainsKey(TKey key)
            {
                StrongBox<TValue> box;
                return table.TryGetValue(key, out box);
            }

            public bool Remove(TKey key)
            {
                return table.Remove(key);
            }
        }
    }
}
