/*
 * Builds reusable predicate trees over entities that expose Active, CompanyID and StoreID. The
 * trees can go into Where clauses or be combined with the ExpressionExtensions helpers. Each
 * getter returns a fresh tree. The company-and-store check reads one settings object held per
 * closed generic type.
 */
using System;
using System.Linq.Expressions;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer.Interfaces;
using Microsoft.Practices.ServiceLocation;
namespace TALLARIO.DataLayer.QueryFilters
{
    public class BaseFilters<TEntity> where TEntity : class, IStandardFields
    {
        /// <summary>
        /// Resolved once, when the type for a given TEntity is first initialized.
        /// </summary>
        private static readonly ICompanyStoreSettings _companyStoreSettings =
             ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

        public static Expression<Func<TEntity, bool>> True
        {
            get { return entity => true; }
        }
        public static Expression<Func<TEntity, bool>> False
        {
            get { return entity => false; }
        }

        public static Expression<Func<TEntity, bool>> IsActive
        {
            get { return entity => entity.Active; }
        }

        public static Expression<Func<TEntity, bool>> IsCompanyStore
        {
            // The settings values are read when the tree is run or translated, not when this
            // getter builds it.
            get { return entity => entity.CompanyID == _companyStoreSettings.CompanyId && entity.StoreID == _companyStoreSettings.StoreId; }
        }

        public static Expression<Func<TEntity, bool>> IsNotNull
        {
            get
            {
                var entity = Expression.Parameter(typeof(TEntity), "entity");
                return Expression.Lambda<Func<TEntity, bool>>(Expression.NotEqual(entity, Expression.Constant(null, typeof(object))), entity);
            }
        }

        public static Expression<Func<TEntity, bool>> Not(Expression<Func<TEntity, bool>> e)
        {
            // Reuses e's own parameter so the negated body stays bound to it.
            return Expression.Lambda<Func<TEntity, bool>>(Expression.Not(e.Body), e.Parameters[0]);
        }
    }
}
