/*
 * Handles 4473 forms by a long id: it reads the current and original copies, their item rows as UI
 * models or as entities, and the audit rows. It also changes the disposition, NICS data and items.
 * It extends neither IDataService nor IDataServiceInitialize, unlike most other data-service
 * contracts here.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Firearms;
using TALLARIO.DataLayer;
using UIModels.Firearms.E4473;

namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Data service contract of E4473DataService: ATF 4473 life cycle: lists (IoI), original/current form, items, audits, disposition, NICS, firearm holds, gun shows, update customer from form + send customer sync.
    /// </summary>
    public interface IE4473DataService
    {
        IList<List4473UiModel> GetE4473sIoI(AxisBusinessService.Model.Requests.E4473Request request);

        E4473DispositionModel GetUpdate4473DispositionModel(long e4473Id);

        List<E4473DispositionModel> GetUpdate4473DispositionModels();

        bool IsOnOpenLayawayOrSpecialOrder(long e4473Id);

        void UpdateDisposition(E4473DispositionModel model, string selectedDisposition);

        void UpdateNics(E4473DispositionModel model);

        List<LayawayDetailModel> GetFirearmLayawayDetailsForCustomer(long customerId);

        List<SpecialOrderDetailModel> GetFirearmSpecialOrderDetailsForCustomer(long customerId);

        List<FirearmHoldsModel> GetFirearmHolds();

        void ClearFirearmHolds(IEnumerable<FirearmHoldsModel> firearmHolds);

        E4473 Get4473(long e4473Id);

        void MarkDealerUpdating(long e4473Id);

        List<TALLARIO.DataLayer.GunShowInfo> GetGunShows();

        bool Get4473Audits(long e4473Id);

        /// <summary>
        /// This member reads the original copy, and CreateOriginalE4473 creates it from the form id
        /// alone.
        /// </summary>
        E4473 GetOriginal4473(long e4473Id);

        void AddE4473Audit(IEnumerable<E4473Audit> e4473Audit);

        void CreateOriginalE4473(long e4473Id);

        /// <summary>
        /// includeCustomer defaults to false. UpdateCustomerFrom4473 is a separate member that
        /// takes the same form type.
        /// </summary>
        void UpdateCurrentE4473(E4473 e4473, bool includeCustomer = false);

        void UpdateCustomerFrom4473(E4473 e4473);

        FFL GetCurrentFFL();

        ObservableCollection<E4473ListModel> GetE4473ToProcess(bool showHistorical);

        void UpdateE4473Items(E4473 selectedE4473, IList<E4473FirearmModel> firearmOptions);

        /// <summary>
        /// This is one of two item readers for a form. It returns E4473ItemModel rows, while
        /// Get4473Items returns the E4473Items entities that UpdateCurrentE4473Items takes back.
        /// </summary>
        List<E4473ItemModel> GetE4473Items(long selectedE4473Id);

        List<E4473Items> Get4473Items(long selectedE4473Id);

        void UpdateCurrentE4473Items(E4473 selectedE4473, List<E4473Items> e4473Items);

        /// <summary>
        /// Builds one audit record from the field name, the old and new values and a reason.
        /// AddE4473Audit takes a sequence of these records.
        /// </summary>
        E4473Audit CreatE4473Audit(long e4473Id, string e4473Field, string oldValue, string newValue, string reason);

        bool IsHandgun(long e4473Id);

        bool IsLonggun(long e4473Id);

        bool IsOtherGun(long e4473Id);
    }
}
