namespace Welsario.Framework.States
{
	/// <summary>
	/// The states passed through, with the current one.
	/// </summary>
	public class HistoryState<T>
	{
		private readonly CollectionWithCurrentItem<T> statesCollection = new CollectionWithCurrentItem<T>();

		public CollectionWithCurrentItem<T> StatesCollection
		{
			get { return statesCollection; }
		}
	}
}
