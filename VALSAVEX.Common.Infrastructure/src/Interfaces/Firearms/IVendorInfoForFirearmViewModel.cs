/*
 * Declares a vendor-details dialog view model. It is seeded by InitializeVendor with an int vendor
 * id and exposes SelectedVendor and the get-only SubmitClicked.
 */
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Models;
using VALSAVEX.Common.Infrastructure.Services;
using Prism.Commands;
using Prism.Interactivity.InteractionRequest;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Firearms
{
  public interface IVendorInfoForFirearmViewModel : IDialogViewModel
  {
    void InitializeVendor(int vendorID);
    bool SubmitClicked { get; }
    Vendor SelectedVendor { get; set; }
  }
}
