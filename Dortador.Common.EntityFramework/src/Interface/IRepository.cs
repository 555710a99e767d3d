/*
 * Declares the data-access operations of a repository over one entity type in one
 * BaseDortadorContext type, with GetById overloads for long, string and Guid keys; in Repository,
 * Add, Update and Delete only stage changes until Commit saves them.
 */
using Dortador.Common.EntityFramework.Context;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dortador.Common.EntityFramework.Interface
{
    /// <summary>
    ///     Repository interface
    /// </summary>
    public interface IRepository<TEntity, TContext>
        where TEntity : class
        where TContext : BaseDortadorContext, new()
    {
        void Add(TEntity entity);

        void Update(TEntity entity);

        void Delete(TEntity entity);

        void Delete(Expression<Func<TEntity, bool>> where);

        TEntity GetById(long id);

        TEntity GetById(string id);

        TEntity GetById(Guid id);

        TEntity Get(Expression<Func<TEntity, bool>> where);

        IEnumerable<TEntity> GetAll();

        IEnumerable<TEntity> GetMany(Expression<Func<TEntity, bool>> where);

        void Commit();
    }
}
