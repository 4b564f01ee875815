/*
 * Snapshots a history's stored items and its current item into an opaque State, and restores them
 * later by clearing and refilling the collection.
 */
using System.Linq;
using Welsario.Framework.States;

namespace Welsario.MultiVox.Base.History.Base
{
    public class HistoryStateStore<T>
        where T : class
    {
        public static State Store(HistoryState<T> history)
        {
            return new State
            {
                states = history.StatesCollection.Items.ToArray(),
                currentState = history.StatesCollection.Item
            };
        }

        public static void Load(HistoryState<T> history, State state)
        {
            history.StatesCollection.Clear();
            history.StatesCollection.AddItems(state.states);

            // Set after Clear and AddItems, so neither call can overwrite the restored current
            // item.
            history.StatesCollection.Item = state.currentState;
        }

        public class State
        {
            internal T[] states;
            internal T currentState;
        }
    }
}
