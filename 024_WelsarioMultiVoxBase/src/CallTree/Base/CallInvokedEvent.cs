/*
 * Event published to the aggregator each time a call is registered.
 */
namespace Welsario.MultiVox.Base.CallTree.Base
{
    public struct CallInvokedEvent
    {
        public string Id { get; set; }
        public string Message { get; set; }
    }
}
