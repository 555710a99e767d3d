using System;
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Model.Firearms;
using AxisConstantLibrary;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The ATF 3310.4 and 3310.12 multiple-sale reports.
    /// </summary>
    public interface IForm3310BusinessService
    {
        /// <summary>
        /// Creates the forms of the date's sales that need one; true when any was created.
        /// </summary>
        bool CheckForFormsToGenerate(FirearmDocumentType documentType, DateTime generateDate);

        IEnumerable<Form3310DialogModel> Get3310Forms(string formType, long e4473Id, int customerId, DateTime? dispositionDate);

        bool CheckForFormsToGenerate(FirearmDocumentType documentType, DateTime generateDate, bool alwaysGenerate);

        /// <summary>
        /// Convert the grouping to list of Form3310.
        /// </summary>
        List<Form3310> ConvertGroupingTo3310List(IEnumerable<IGrouping<int, OutboundFirearm>> groups, DateTime generateDate, short formNumber, bool saveToDatabase);

        List<Form3310> Get3310FormsToGenerate(FirearmDocumentType documentType, DateTime generateDate, short formNumber);

        /// <summary>
        /// Get outbound firearms per customer (for 3310).
        /// </summary>
        IEnumerable<IGrouping<int, OutboundFirearm>> MultipleFirearmsByCustomer(FirearmDocumentType documentType, DateTime generateDate, List<int?> customers = null);

        /// <summary>
        /// Find customers with more than one outbound firearm between four business days before the generate date and the end of the generate date,
        /// at least one of them disposed on the generate date.
        /// </summary>
        IEnumerable<IGrouping<int, OutboundFirearm>> MultipleFirearmsByCustomer(FirearmDocumentType documentType, DateTime generateDate, TALLARIOEntities context, List<int?> customers = null);

        /// <summary>
        /// Get business date on or before a date.
        /// Steps back from the generate date until 4 days
        /// that are not store closed days have been counted.
        /// </summary>
        DateTime GetBusinessDateOnOrBefore(DateTime generateDate);
    }
}
