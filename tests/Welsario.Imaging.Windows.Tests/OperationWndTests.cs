/*
 * Checks that OperationWnd holds subscribed redraw requests while an operation mode is running and
 * delivers them once that mode is finished.
 */
using System.Collections.Generic;
using NUnit.Framework;
using Welsario.Imaging.Windows;

namespace Welsario.Imaging.Windows.Tests
{
    [TestFixture]
    public class OperationWndTests
    {
        class Recorder : IUpdateOverlaysContainer
        {
            /// <summary>
            /// Holds the name of each update call in order, so the asserts can check both which
            /// redraws arrived and how many.
            /// </summary>
            public List<string> Calls = new List<string>();
            public void UpdateWindowOverlays() { Calls.Add("window"); }
            public void UpdateImage(bool bInvalidate) { Calls.Add("image"); }
            public void UpdateOverlays(bool bInvalidate) { Calls.Add("overlays"); }
        }

        [Test]
        public void OperationHoldsRedrawsUntilItEnds()
        {
            var operating = new Recorder();
            var image = new Recorder();
            var overlays = new Recorder();
            OperationWnd.StartOperationMode(operating);
            // image subscribes twice, for Image and for ImageOverlays, yet ends with one "image"
            // call. overlays, subscribed only for ImageOverlays, ends with one "overlays" call.
            OperationWnd.Subscribe(image, UpdateMode.Image);
            OperationWnd.Subscribe(image, UpdateMode.ImageOverlays);
            OperationWnd.Subscribe(overlays, UpdateMode.ImageOverlays);
            Assert.IsTrue(OperationWnd.InOperationMode);
            Assert.IsEmpty(image.Calls);

            // Finished with the same container that started the mode; only then are the held
            // updates delivered.
            OperationWnd.FinishOperationMode(operating);
            Assert.AreEqual(new[] { "image" }, image.Calls);
            Assert.AreEqual(new[] { "overlays" }, overlays.Calls);
        }
    }
}
