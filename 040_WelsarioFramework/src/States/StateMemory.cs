/*
 * Remembers the value of each saved state, keyed by the state object, and writes those values back
 * on rollback; saving a state again overwrites its value. Load and RollbackState throw
 * KeyNotFoundException for a state that was never saved.
 */
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Framework.States
{
    public class StateMemory
	{
		private Dictionary<ICurrentItemState, object> values = new Dictionary<ICurrentItemState, object>();

		public void SaveState(ICurrentItemState state)
			{
			values[state] = state.ItemObject;
			}

		public T Load<T>(ICurrentItemState<T> state)
			{
			return (T) values[state];
			}

		public void RollbackState(ICurrentItemState state)
			{
			state.ItemObject = values[state];
			}

		public void RollbackAll()
			{
			foreach (var state in values.Keys.ToArray())
				RollbackState(state);
			}
		}
	}
