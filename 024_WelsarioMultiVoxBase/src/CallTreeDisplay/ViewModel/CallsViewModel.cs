/*
 * Groups the calls held in a call storage into end-point items, one for each distinct message and
 * method stack. The list is rebuilt at construction, by the reset and update commands, and on
 * throttled call-invoked events while the auto-update switch is on. The manual update command can
 * run only while auto update is off. Dispose ends the event subscription.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Welsario.Framework.ActionCommands;

using Welsario.Framework.States;
using Welsario.MultiVox.Base.CallTree.Base;
using Welsario.MultiVox.Base.EventAggregation;

namespace Welsario.MultiVox.Base.CallTreeDisplay.ViewModel
{
    class CallsViewModel : IDisposable
    {
        /// <summary>
        /// Display values come from the first call, so Calls must not be empty; a group always has
        /// at least one call.
        /// </summary>
        public class EndPointItem
        {
            public CallInfo[] Calls { get; set; }

            public string Message { get { return Calls.First().Message; } }

            public int ThreadId { get { return Calls.First().ThreadID; } }

            public string[] Stack { get { return Calls.First().MethodsStack; } }

            public string DisplayName 
            { 
                get 
                {
                    return 
                        String.Format("Count: {0}, Thread: {1}, Message: {2}", 
                            Calls.Length, ThreadId, Message);
                } 
            }
        }

        public CollectionWithCurrentItem<EndPointItem> EndPoints
        { get { return endPoints; } }

        private readonly CollectionWithCurrentItem<EndPointItem> endPoints =
            new CollectionWithCurrentItem<EndPointItem>();

        readonly ICallStorage callStorage;

        readonly Switcher updateAuto = new Switcher(true) { Name = "Auto update" };

        readonly CommandWithName resetStorageCommand;

        public CallsViewModel(ICallStorage callStorage, IEventAggregator eventAggregator)
        {

            this.callStorage = callStorage;

            resetStorageCommand = new CommandWithName(
                () =>
                {
                    // The storage is cleared first so the rebuild right after shows an empty list.
                    callStorage.DropCalls();
                    UpdateGroups();
                })
            {
                Name = "Reset calls"
            };

            updateCommand = new CommandWithName(UpdateGroups, () => !updateAuto.Value);

            // ObserveOnDispatcher delivers events on the dispatcher, so rebuilds touch endPoints
            // there. With the switch off, events are ignored, not deferred.
            watch = eventAggregator.GetEvent<CallInvokedEvent>()
                .ThrottleTimer(TimeSpan.FromSeconds(2.0))
                .ObserveOnDispatcher()
                .Subscribe(w => 
                    {
                        if (updateAuto.Value)
                        {
                            UpdateGroups();
                        }
                    });

            // Flipping the switch changes whether updateCommand may run, so its enabled state is
            // refreshed.
            updateAuto.ValueChanged += (a, b) => updateCommand.InvalidateCanExecuteState();

            UpdateGroups();
        }

        readonly CommandWithName updateCommand;

        public CommandWithName ResetStorageCommand
        { get { return resetStorageCommand; } }

        public Switcher UpdateAuto
        { get { return updateAuto; } }

        public CommandWithName UpdateCommand
        { get { return updateCommand; } }

        void UpdateGroups()
        {
            var array = callStorage.GetCalls().ToArray();

            // Each update discards the old items and rebuilds them all.
            endPoints.Clear();

            // The key is the message followed by the stack frames joined with no separator.
            // Aggregate with no seed throws on an empty stack. Largest groups come first: five
            // matching calls and two others give items counting 5, then 2.
            var grouping =
                array.GroupBy(w => w.Message + w.MethodsStack.Aggregate((a, b) => a + b))
                    .OrderByDescending(w => w.Count());

            foreach (var item in grouping)
            {
                var newItem = new EndPointItem()
                {
                    Calls = item.ToArray()
                };
                endPoints.AddItem(newItem);
            }
        }

        IDisposable watch;

        public void Dispose()
        {
            watch.Dispose();
        }
    }
}
