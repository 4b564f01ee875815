/*
 * Creates a two-way StateBinder and can first copy stateFrom's value into stateTo. The copy runs
 * before the binder subscribes, so it is not pushed back to stateFrom.
 */
using System;

namespace Welsario.Framework.States
{
    public static class StatesBinder
	{
		public static IDisposable BindStates<TValue>(ICurrentItemState<TValue> stateFrom, ICurrentItemState<TValue> stateTo, bool syncOnBind)
			{
			if (syncOnBind)
				stateTo.Value = stateFrom.Value;
			return new StateBinder<TValue>(stateFrom, stateTo);
			}

		public static IDisposable BindStates<TValue>(ICurrentItemState<TValue> stateFrom, ICurrentItemState<TValue> stateTo)
			{
			return BindStates(stateFrom, stateTo, false);
			}
		}
	}
