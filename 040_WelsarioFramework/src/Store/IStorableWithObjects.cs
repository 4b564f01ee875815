using System.Collections.Generic;

namespace Welsario.Framework
{
	/// <summary>
	/// A storable that refers to further storable objects; they are saved once each, apart from it,
	/// into the collection's StorableObjects.
	/// </summary>
	public interface IStorableWithObjects : IStorable
	{
		IEnumerable<IStorable> StorableObjects { get; }
	}
}
