/*
 * Declares a firearm-picking dialog view model. It loads firearms for a UPC, returns them as
 * IFirearmInfoModel items, reports IsSubmitted and carries a nullable AvailableToSelect.
 */
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Models;
using VALSAVEX.Common.Infrastructure.Services;
using System.Collections.ObjectModel;


namespace VALSAVEX.Common.Infrastructure.Interfaces.Firearms
{
  public interface IFirearmListViewModel : IDialogViewModel
  {
    void LoadData(string upc);
    ObservableCollection<IFirearmInfoModel> GetFirearmList();    
    bool IsSubmitted();
    int? AvailableToSelect { get; set; }
  }
}
