/*
 * Forwards each published SnapshotGenerated event to the auto items controller, which appends the
 * snapshot image as a frame. The subscription is made in the constructor and kept in a disposable
 * list, so calling Dispose ends the forwarding.
 */
using System;
using Welsario.Framework;
using Welsario.MultiVox.Base.EventAggregation;
using Welsario.MultiVox.Base.MultiVoxEvents;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Auto;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Base;

namespace Welsario.MultiVox.Mode2D.FlowFilm.Controllers.SnapshotAdd
{
    public class SnapshotController: IDisposable
    {
        private readonly FilmState filmState;
        private readonly IEventAggregator eventAggregator;
        private readonly AutoItemsController autoItemsController;
        private readonly DisposableList disposableList = new DisposableList();

        public SnapshotController(FilmState filmState, IEventAggregator eventAggregator, AutoItemsController autoItemsController)
        {
            this.filmState = filmState;
            this.eventAggregator = eventAggregator;
            this.autoItemsController = autoItemsController;
            // The subscription token is kept in disposableList; until Dispose runs, every snapshot
            // published through the aggregator reaches AddSnapshot.
            disposableList.Add(eventAggregator.GetEvent<SnapshotGenerated>().Subscribe(w => AddSnapshot(w)));
        }

        private void AddSnapshot(SnapshotGenerated snapshotGenerated)
        {
            autoItemsController.AppendFrame(snapshotGenerated.SnapshotImage);
        }

        public void Dispose()
        {
            disposableList.Dispose();
        }
    }
}
