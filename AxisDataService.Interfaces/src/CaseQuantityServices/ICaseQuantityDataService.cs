/*
 * Reads case quantities in three shapes: one record found by a search request, every record as a
 * model in an indexable list, and the rows behind a report. It also carries the base data-service
 * and initialize contracts.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.CaseQuantityServices
{
    /// <summary>
    /// Data service contract of CaseQuantityDataService: case/unit UPC quantities, report.
    /// </summary>
    public interface ICaseQuantityDataService : IDataService, IDataServiceInitialize
    {
        CaseQuantity GetCaseQuantity(CaseQuantitySearchRequest searchRequest);

        IList<CaseQuantityModel> GetAllCaseQuantities();

        IEnumerable<CaseQuantityModel> GetCaseQuantityReportData();
    }
}
