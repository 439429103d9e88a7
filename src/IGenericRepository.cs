/*
 * Declares generic add, query, update and delete operations over a reference-type entity; the
 * specific repository interfaces extend it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Interface for a repository.
    /// </summary>
    public interface IGenericRepository<TObject> where TObject : class
    {
        IEnumerable<TObject> GetAll();
       /// <summary>
       /// Predicates are expression trees an implementation can translate, not plain delegates.
       /// </summary>
       TObject FindSingle(Expression<Func<TObject, bool>> predicate);
        IEnumerable<TObject> FindMatching(Expression<Func<TObject, bool>> predicate);
        void Add(TObject entity);        
        void Delete(TObject entity);
        void Update(TObject entity);
    }
}
