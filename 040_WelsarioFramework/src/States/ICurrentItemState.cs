using System;

namespace Welsario.Framework.States
{
	/// <summary>
	/// A current item seen as a plain object.
	/// </summary>
	public interface ICurrentItemState
	{
		object ItemObject { get; set; }
		event EventHandler ItemObjectChanged;
	}

	/// <summary>
	/// A current item of type T. Value is the same as Item, and ValueChanged the same as
	/// ItemChanged, under the names that value binders use.
	/// </summary>
	public interface ICurrentItemState<T> : ICurrentItemState
	{
		T Item { get; set; }
		event EventHandler ItemChanged;

		T Value { get; set; }
		event EventHandler ValueChanged;
	}
}
