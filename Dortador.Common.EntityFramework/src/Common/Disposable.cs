using System;

namespace Dortador.Common.EntityFramework.Common
{
    /// <summary>
    ///     Base of the disposable factories and repositories: Dispose hands on to the subclass's
    ///     <see cref="DisposeCore" />.
    /// </summary>
    public abstract class Disposable : IDisposable
    {
        /// <summary>
        ///     Releases what the subclass holds.
        /// </summary>
        public void Dispose()
        {
            DisposeCore();
        }

        /// <summary>
        ///     Releases the subclass's resources.
        /// </summary>
        protected abstract void DisposeCore();
    }
}
