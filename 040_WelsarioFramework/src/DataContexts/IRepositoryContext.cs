using System.Linq;

namespace Welsario.Framework.DataContexts
{
	/// <summary>
	/// A store of entities: Add and Delete are kept until Save.
	/// </summary>
	public interface IRepositoryContext<TEntity> where TEntity : class
	{
		IQueryable<TEntity> Query { get; }
		void Add(TEntity entity);
		void Delete(TEntity entity);
		void Save();
	}
}
