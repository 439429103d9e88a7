/*
 * Wraps one entity set of the shared data context. Queries run at once and return lists, while
 * adds, deletes and updates are only tracked and reach the database when the context saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Repository over one entity set of the data context.
    /// </summary>
    public class GenericRepository<TObject>(DataContext context) : IGenericRepository<TObject> where TObject : class
    {
        protected readonly DataContext Context = context;

        public IEnumerable<TObject> GetAll() => Context.Set<TObject>().ToList();

        /// <summary>
        /// SingleOrDefault gives null when no row matches and throws when more than one does, so
        /// predicates should pick out a unique row.
        /// </summary>
        public TObject FindSingle(Expression<Func<TObject, bool>> predicate) => Context.Set<TObject>().SingleOrDefault(predicate);

        public IEnumerable<TObject> FindMatching(Expression<Func<TObject, bool>> predicate) => Context.Set<TObject>().Where(predicate).ToList();

        public void Add(TObject entity) => Context.Set<TObject>().Add(entity);

        public void Delete(TObject entity) => Context.Set<TObject>().Remove(entity);

        public void Update(TObject entity) => Context.Set<TObject>().Update(entity);
    }
}
