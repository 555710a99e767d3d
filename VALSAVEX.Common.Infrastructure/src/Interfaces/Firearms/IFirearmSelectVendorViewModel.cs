/*
 * Declares a vendor-picking dialog view model. It exposes the chosen vendor both as a Vendor and
 * as an int id, along with a get-only Title and the settable IsTransferAgentView and IsTransferOut
 * flags.
 */
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Models;
using VALSAVEX.Common.Infrastructure.Services;


namespace VALSAVEX.Common.Infrastructure.Interfaces.Firearms
{
  public interface IFirearmSelectVendorViewModel : IDialogViewModel
  {
    Vendor SelectedVendor { get; set; }
    int SelectedVendorId { get; set; }
    string Title { get; }
    bool IsTransferAgentView { get; set; }
    bool IsTransferOut { get; set; }
  }
}
