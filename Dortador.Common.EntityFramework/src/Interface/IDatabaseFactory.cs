using Dortador.Common.EntityFramework.Context;
using System;

namespace Dortador.Common.EntityFramework.Interface
{
    /// <summary>
    ///     Database context interface class
    /// </summary>
    public interface IDatabaseFactory<out T> : IDisposable where T : BaseDortadorContext, new()
    {
        /// <summary>
        ///     Get database context
        /// </summary>
        T Get();
    }
}
