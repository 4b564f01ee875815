/*
 * Contract that returns the QueueRec records for one exam Guid.
 */
using System;

namespace Welsario.MultiVox.Base.QueueRecBase
{
    public interface IQueueRecService
    {
        QueueRec[] GetQueueRecs(Guid examID);
    }
}
