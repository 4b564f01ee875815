using System.Runtime.CompilerServices;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// A value of type TValue attached to an object without changing its class; the value lives
    /// as long as the object does. One value per object and value type.
    /// </summary>
    public static class AttachedValue
    {
        private static class Table<TObject, TValue> where TObject : class
        {
            public static readonly ConditionalWeakTable<TObject, StrongBox<TValue>> Values = new ConditionalWeakTable<TObject, StrongBox<TValue>>();
        }

        public static void SetValue<TObject, TValue>(TObject obj, TValue value) where TObject : class
        {
            Table<TObject, TValue>.Values.GetValue(obj, w => new StrongBox<TValue>()).Value = value;
        }

        /// <summary>The attached value, or default(TValue) when none was set.</summary>
        public static TValue GetValue<TObject, TValue>(TObject obj) where TObject : class
        {
            StrongBox<TValue> box;
            return Table<TObject, TValue>.Values.TryGetValue(obj, out box) ? box.Value : default(TValue);
        }
    }
}
