/*
 * Maps an overlay shape type to the type of edit measurement that handles it, through one lazily
 * created shared instance. The type indexer hides the base one. An exact key wins; otherwise it
 * walks the registered keys from the last enumerated to the first and uses the first one the
 * requested type derives from. A type matching no key gives null instead of an exception.
 */
using System;
using System.Collections.Generic;

using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.Measurements
{
    public class ShapeEditDictionary : Dictionary<Type, Type>
    {
        private static ShapeEditDictionary mStaticDictionary = null;

        public static ShapeEditDictionary Dictionary
        {
            get
            {
                if (mStaticDictionary == null)
                {
                    mStaticDictionary = new ShapeEditDictionary();
                }
                return mStaticDictionary;
            }
        }

        /// <summary>
        /// With the common registrations the scan checks VertexList, then TextBox, then Shape. A
        /// type deriving from both TextBox and Shape therefore resolves to TextBoxEditMeasurement,
        /// not the Shape handler.
        /// </summary>
        public new Type this[Type type]
        {
            get
            {
                if (ContainsKey(type))
                {
                    return base[type];
                }
                else
                {
                    System.Type[] arr = new System.Type[Count];
                    Keys.CopyTo(arr, 0);
                    for (int i = arr.Length - 1; i >= 0; i--)
                    {
                        if (type.IsSubclassOf(arr[i]))
                        {
                            return this[arr[i]];
                        }
                    }
                    return null;
                }
            }
        }
        /// <summary>
        /// Dictionary.Add throws for a key already present, so calling this a second time on the
        /// shared instance fails.
        /// </summary>
        public static void InitCommonDictionary()
        {
            Dictionary.Add(typeof(Shape), typeof(ShapeEditMeasurement));
            Dictionary.Add(typeof(TextBox), typeof(TextBoxEditMeasurement));
            Dictionary.Add(typeof(VertexList), typeof(VertexListEditMeasurement));
        }
    }
}
