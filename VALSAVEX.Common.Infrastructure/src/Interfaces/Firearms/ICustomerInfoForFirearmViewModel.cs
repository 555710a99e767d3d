/*
 * Declares a customer-details dialog view model for firearms. It is seeded from a customer id or
 * overridden with a CustomerInfoModel, and callers read SelectedCustomer and the get-only
 * SubmitClicked.
 */
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Models;
using VALSAVEX.Common.Infrastructure.Services;
using Prism.Commands;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Firearms
{
  public interface ICustomerInfoForFirearmViewModel : IDialogViewModel
  {
    void InitializeCustomer(int customerID);
    void OverrideCustomerInfo(CustomerInfoModel customerInfoModel);
    bool SubmitClicked { get; }
    Customer SelectedCustomer { get; set; }
  }
}
