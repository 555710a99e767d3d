/*
 * Gives create, read, update and delete access to one entity set of a BaseDortadorContext. The
 * context comes either from a DatabaseFactory, whose parameterless Get caches it, or straight from
 * the caller, and the DbSet is fetched once in the constructor. Add, Update and Delete only stage
 * changes in the context's change tracker, and nothing reaches the database until Commit calls the
 * context's Commit. The include queries go through the underlying ObjectContext so that string
 * paths can be applied with ObjectQuery.Include.
 */
using Dortador.Common.EntityFramework.Context;
using Dortador.Common.EntityFramework.Interface;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;

namespace Dortador.Common.EntityFramework.Common
{
    /// <summary>
    ///     Repository for database
    /// </summary>
    public class Repository<TEntity, TContext> : Disposable, IRepository<TEntity, TContext>
        where TEntity : class
        where TContext : BaseDortadorContext, new()
    {
        public Repository()
            : this(new DatabaseFactory<TContext>())
        {
            // Only this constructor creates the factory itself, so only here is the factory, with
            // its context, owned and later disposed by this repository.
            _ownsFactory = true;
        }
        public Repository(DatabaseFactory<TContext> factory)
        {
            DatabaseFactory = factory;
            // Reading DataContext here calls the factory's Get and stores the context in
            // _dataContext, which Update later uses directly.
            _dbset = DataContext.Set<TEntity>();
        }
        public Repository(TContext context)
        {
            // A context passed in leaves DatabaseFactory null and is not disposed by this
            // repository.
            _dataContext = context;
            _dbset = DataContext.Set<TEntity>();
        }

        protected IDatabaseFactory<TContext> DatabaseFactory { get; private set; }

        public TContext DataContext => _dataContext ?? (_dataContext = DatabaseFactory.Get());

        public ObjectContext ObjectContext => ((IObjectContextAdapter)DataContext).ObjectContext;

        public void Detach(TEntity entity)
        {
            ObjectContext.Detach(entity);
        }

        public virtual void Add(TEntity entity)
        {
            _dbset.Add(entity);
        }

        public virtual void Update(TEntity entity)
        {
            _dbset.Attach(entity);
            // Attach adds the entity as Unchanged; forcing Modified makes SaveChanges write every
            // mapped column, not only the changed ones.
            _dataContext.Entry(entity).State = EntityState.Modified;
        }

        public virtual void Delete(TEntity entity)
        {
            _dbset.Remove(entity);
        }

        public virtual void Delete(Expression<Func<TEntity, bool>> where)
        {
            // The query runs when the loop enumerates it; each match is marked Deleted and is
            // removed from the database only on Commit.
            var objects = _dbset.Where(where).AsEnumerable();
            foreach (var obj in objects)
                _dbset.Remove(obj);
        }

        public virtual TEntity GetById(long id)
        {
            // Find returns an already tracked entity without a query, otherwise queries by primary
            // key, and gives null when nothing matches.
            return _dbset.Find(id);
        }

        public virtual TEntity GetById(string id)
        {
            return _dbset.Find(id);
        }

        public virtual TEntity GetById(Guid id)
        {
            return _dbset.Find(id);
        }

        public virtual IEnumerable<TEntity> GetAll()
        {
            return _dbset.ToList();
        }

        public virtual IEnumerable<TEntity> GetMany(Expression<Func<TEntity, bool>> where)
        {
            return _dbset.Where(where).ToList();
        }

        public virtual IEnumerable<TEntity> GetManyWithIncludes(Expression<Func<TEntity, bool>> where, List<string> includes)
        {
            ObjectSet<TEntity> objectSet = ObjectContext.CreateObjectSet<TEntity>();
            ObjectQuery<TEntity> query = objectSet.AsQueryable() as ObjectQuery<TEntity>;

            if (includes != null && includes.Any())
            {
                // Each path is applied in list order by reassigning query; a null or empty list
                // leaves the query without includes.
                includes.ForEach(s => query = query.Include(s));
            }

            return query.Where(where).ToList();
        }

        public TEntity Get(Expression<Func<TEntity, bool>> @where)
        {
            return _dbset.FirstOrDefault(@where);
        }

        public virtual TEntity GetWithIncludes(Expression<Func<TEntity, bool>> where, List<string> includes)
        {
            ObjectSet<TEntity> objectSet = ObjectContext.CreateObjectSet<TEntity>();
            ObjectQuery<TEntity> query = objectSet.AsQueryable() as ObjectQuery<TEntity>;

            if (includes != null && includes.Any())
            {
                includes.ForEach(s => query = query.Include(s));
            }

            // Unlike Get, which takes the first match, SingleOrDefault throws when more than one
            // row matches.
            return query.SingleOrDefault(where);
        }

        #region Methodology

        public void Commit()
        {
            DataContext.Commit();
        }

        #endregion

        /// <summary>
        ///     This method is implemetation abstract method <see cref="Disposable.DisposeCore" />
        /// </summary>
        protected override void DisposeCore()
        {
            // With a supplied factory or context the caller keeps ownership and nothing is
            // disposed here.
            if (_ownsFactory)
            {
                _dataContext?.Dispose();
                (DatabaseFactory as IDisposable)?.Dispose();
            }
        }

        #region Private Property

        private TContext _dataContext;
        private readonly bool _ownsFactory;
        readonly IDbSet<TEntity> _dbset;

        #endregion
    }
}
