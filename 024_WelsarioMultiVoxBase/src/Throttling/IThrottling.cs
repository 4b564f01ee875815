/*
 * Records a TimeSpan sample for a key and returns a nullable mean per key.
 */
using System;

namespace Welsario.MultiVox.Base.Throttling
{
    public interface IThrottling<Key>
    {
        void PutTime(Key key, TimeSpan value);
        TimeSpan? GetMeanValue(Key key);
    }
}
