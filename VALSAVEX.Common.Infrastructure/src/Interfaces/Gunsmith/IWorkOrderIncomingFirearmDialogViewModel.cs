/*
 * Declares a dialog view model that hands back a get-only list of IFirearmInfoModel records, a
 * get-only HeaderName and a settable IsWorkOrder flag.
 */
using System;
using System.Collections.Generic;
using VALSAVEX.Common.Infrastructure.Services;
using VALSAVEX.Common.Infrastructure.Interfaces.Firearms;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Gunsmith
{
  public interface IWorkOrderIncomingFirearmDialogViewModel : IDialogViewModel
  {
    List<IFirearmInfoModel> FirearmsList { get; }
    String HeaderName { get; }
    bool IsWorkOrder { get; set; }
  }
}
