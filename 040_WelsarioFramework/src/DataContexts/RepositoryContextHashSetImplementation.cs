/*
 * In-memory repository over a HashSet that defers changes: Add and Delete only queue operations,
 * and Save applies them in call order. Query reads the set directly, so queued changes are not
 * visible until Save runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Framework.DataContexts
{
    public class RepositoryContextHashSetImplementation<TEntity> : IRepositoryContext<TEntity>
        where TEntity : class
    {
        public RepositoryContextHashSetImplementation()
            : this(null)
        {

        }

        public RepositoryContextHashSetImplementation(HashSet<TEntity> initialEntities)
        {
            if (initialEntities != null)
            {
                // The caller's set is kept rather than copied, so later changes made through
                // either reference are seen by both.
                _storedEntities = initialEntities;
            }
            else
            {
                _storedEntities = new HashSet<TEntity>();
            }
        }

        public IQueryable<TEntity> Query
        {
            get { return _storedEntities.AsQueryable(); }
        }

        public void Add(TEntity entity)
        {
            _pendingActions.Enqueue(new KeyValuePair<string, TEntity>("add", entity));
        }

        public void Delete(TEntity entity)
        {
            _pendingActions.Enqueue(new KeyValuePair<string, TEntity>("delete", entity));
        }

        public void Save()
        {
            // Queue order matters: Add(x) then Delete(x) leaves x absent, while Delete(x) then
            // Add(x) leaves it present. With set semantics, a duplicate add or the delete of a
            // missing entity changes nothing; equality is decided by the set's comparer.
            while (_pendingActions.Count > 0)
            {
                KeyValuePair<string, TEntity> actionInstance = _pendingActions.Dequeue();
                switch (actionInstance.Key)
                {
                    case "add":
                        _storedEntities.Add(actionInstance.Value);
                        break;

                    case "delete":
                        _storedEntities.Remove(actionInstance.Value);
                        break;

                    default: throw new Exception($"Неожиданная операция {actionInstance.Key} с аргументом {actionInstance.Value}.");
                }
            }
        }

        private HashSet<TEntity> _storedEntities;
        private Queue<KeyValuePair<string, TEntity>> _pendingActions = new Queue<KeyValuePair<string, TEntity>>();
    }
}
