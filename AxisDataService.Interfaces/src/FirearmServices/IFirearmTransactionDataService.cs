/*
 * Declares two firearm report queries. Each takes a start and end date and returns its report rows
 * as an observable collection.
 */
using AxisBusinessService.Model.Firearms;

namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Data service contract of FirearmTransactionDataService: firearm sales/transaction reports.
    /// </summary>
    public interface IFirearmTransactionDataService
    {
        /// <summary>
        /// The transaction type is a plain string, not an enum.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<FirearmTransactionModel> GetFirearmTransactionReport(string transactionType, System.DateTime startDate, System.DateTime endDate);

        System.Collections.ObjectModel.ObservableCollection<FirearmSalesReportUIModel> GetFirearmSalesReport(System.DateTime startDate, System.DateTime endDate);
    }
}
