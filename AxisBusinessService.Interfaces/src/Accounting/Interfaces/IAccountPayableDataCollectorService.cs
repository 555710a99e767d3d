using System;
using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Reads the payables to post from the database.
    /// </summary>
    public interface IAccountPayableDataCollectorService
    {
        List<IAccountPayable> GetAccountPayablesBydate(DateTime startDate, DateTime endDate);

        List<IAccountPayable> GetAccountPayablesById(long? vendorInvoiceId, long? salesOrderId);
    }
}
