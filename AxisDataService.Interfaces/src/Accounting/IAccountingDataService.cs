using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.Accounting
{
    /// <summary>
    /// Data service contract of AccountingDataService: active accounting file info.
    /// </summary>
    public interface IAccountingDataService : IDataService, IDataServiceInitialize
    {
        FileInformation GetActiveAccountingFileInformation();
    }
}
