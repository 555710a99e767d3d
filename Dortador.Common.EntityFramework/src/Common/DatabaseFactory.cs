using Dortador.Common.EntityFramework.Context;
using Dortador.Common.EntityFramework.Factory;
using Dortador.Common.EntityFramework.Interface;

namespace Dortador.Common.EntityFramework.Common
{
    /// <summary>
    ///     Database context factory class
    /// </summary>
    public class DatabaseFactory<T> : Disposable, IDatabaseFactory<T>
        where T : BaseDortadorContext, new()
    {
        #region Methodology

        /// <summary>
        ///     Get database context
        /// </summary>
        public T Get()
        {
            // The first context created is kept and returned on later calls, so repositories
            // sharing this factory share one context.
            return _dataContext ?? (_dataContext = ContextCreator.Create<T>());
        }

        /// <summary>
        ///     Get database context with connection string
        /// </summary>
        public T Get(string connectionString)
        {
            // Unlike the parameterless overload, this result is not stored, so each call yields a
            // new context on the given connection string, whether or not Get() ran before.
            return ContextCreator.Create<T>(connectionString);
        }

        #endregion

        /// <summary>
        ///     This method is implemetation abstract method <see cref="Disposable.DisposeCore" />
        /// </summary>
        protected override void DisposeCore()
        {
            if (_dataContext != null)
                _dataContext.Dispose();
        }

        private T _dataContext;
    }
}
