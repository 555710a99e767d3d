using System;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.Accounting
{
    /// <summary>
    /// Data service contract of GeneralLedgerPostingDataService: GL postings by date.
    /// </summary>
    public interface IGeneralLedgerPostingDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets the GL posting by date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns>GL posting by date</returns>
        GlPosting GetGLPostingByDate(DateTime date);
    }
}
