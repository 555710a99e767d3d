/*
 * Declares a customer-selection dialog view model. Its outcome is read back through flags:
 * CustomerWasSelected with SelectedCustomerId, PageCancelled, NewCustomerRequest,
 * NewCustomerSelected and EditCustomerSelected.
 */
using Telerik.Windows.Controls;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using System.Data.Entity.Core.Objects;

using VALSAVEX.Common.Infrastructure.Interfaces;
using VALSAVEX.Common.Infrastructure.Models;
using VALSAVEX.Common.Infrastructure.Services;

namespace VALSAVEX.Common.Infrastructure.Interfaces.CustomerAdmin
{
  public interface ISelectCustomerViewModel : IDialogViewModel
  {
    bool CustomerWasSelected { get; set; }
    int SelectedCustomerId { get; set; }
    bool PageCancelled { get; set; }
    bool NewCustomerRequest { get; set; }
    bool IncludeAnonymousCustomer { get; set; }
    string LastNameSearch { get; set; }
    string PhoneNumber { get; set; }
    string CustomerSearch { get; set; }
    /// <summary>
    /// PreSearch has no parameters, so search terms reach it only through settable properties such
    /// as LastNameSearch, PhoneNumber and CustomerSearch.
    /// </summary>
    void PreSearch();
    bool AllowEdits { get; set; }
    bool NewCustomerSelected { get; set; }
    bool EditCustomerSelected { get; set; }

  }
}
