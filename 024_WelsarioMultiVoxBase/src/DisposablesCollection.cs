using System;
using System.Collections.Generic;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// A list of disposables released together: Dispose disposes every item, in the order added,
    /// and empties the list, so the collection can be filled again.
    /// </summary>
    public class DisposablesCollection : List<IDisposable>, IDisposable
    {
        public void Dispose()
        {
            var items = ToArray();
            Clear();
            foreach (var item in items)
            {
                if (item != null)
                    item.Dispose();
            }
        }
    }
}
