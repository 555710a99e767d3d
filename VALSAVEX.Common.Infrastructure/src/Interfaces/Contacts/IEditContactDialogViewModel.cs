/*
 * Declares a contact-editing dialog view model. It loads a contact by id into ActiveContact,
 * reports IsValid, and saves through PrepareForSave and SaveChanges. SetContactOwner's
 * isPerformSaveAsYouGo defaults to true.
 */
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Services;
using System.ComponentModel;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Contacts
{
  public interface IEditContactDialogViewModel : IDialogViewModel, INotifyPropertyChanged
  {
    void SetContact(int ContactId);
    void RefreshContact();
    void InitializeForEdit();
    Contact ActiveContact { get; set; }
    bool IsValid { get; }
    void PrepareForSave();
    void SetContactOwner(object contactOwner, bool isPerformSaveAsYouGo = true);
    bool ContactWasSaved { get; set; }
    void SaveChanges();
    void ResetDialogResult();
  }
}
