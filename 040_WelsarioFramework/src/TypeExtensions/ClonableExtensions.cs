/*
 * Copies an object in one of two independent ways, with no shared state. The first copies only the
 * properties marked with a chosen attribute into an instance the caller supplies. The second
 * builds a deep copy by writing the object through a DataContractSerializer into memory and
 * reading it back.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Welsario.Framework.TypeExtensions
{
    public static class ClonableExtensions
    {
        /// <summary>
        /// instanceFunc must return an instance of _this's runtime type or a subtype, because the
        /// setters come from that type. Properties that lack a getter or a setter are skipped, and
        /// each value read is passed to the setter unchanged unless valueTransform replaces it.
        /// </summary>
        public static T Clone<TA, T>(this T _this, Func<T> instanceFunc, Func<object, System.Reflection.PropertyInfo, object> valueTransform) where TA : Attribute
		{
			if (instanceFunc == null)
				throw new ArgumentNullException("instanceFunc");

			T t = instanceFunc();

			var props = _this.GetType().GetProperties(System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.NonPublic)
                .Where(p => p.GetCustomAttributes(typeof(TA), true).FirstOrDefault() != null);

            foreach (var p in props)
			{
				var setmethod = p.GetSetMethod(true);
				if (setmethod == null)
					continue;

				var getmethod = p.GetGetMethod(true);
				if (getmethod == null)
					continue;

				var value = getmethod.Invoke(_this, new object[0]);
				if (valueTransform != null)
					value = valueTransform(value, p);
				setmethod.Invoke(t, new[] {value});
			}

		    return t;
        }

        public static T CloneWithDataContractSerializer<T>(this T _this, params Action<T>[] postActions)
        {
            T ret;

            // The last two flags keep extension data and preserve object references, so shared
            // references and cycles survive the copy. T, not the runtime type, is the contract
            // type.
            var serializer = new DataContractSerializer(typeof(T), null, int.MaxValue, false, true, null);
            using (var stream = new System.IO.MemoryStream())
            {
                serializer.WriteObject(stream, _this);
                stream.Position = 0;
                ret = (T)serializer.ReadObject(stream);
            }

            foreach (var postAction in postActions)
                postAction(ret);

            return ret;
        }
    }
}
