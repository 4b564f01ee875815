/*
 * Event payload holding the snapshot image that was generated.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.MultiVoxEvents
{
    public struct SnapshotGenerated
    {
        public Image SnapshotImage { get; set; }
    }
}
