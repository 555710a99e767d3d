/*
 * Exposes gift card queries to the business layer by forwarding every call unchanged to an
 * injected gift card data service, so no method here filters, validates or reshapes results. The
 * class is exported through MEF as IGiftCardBusinessService, and callers get collections of UI
 * models or, when looking a card up by number, a data-layer GiftCard entity.
 */
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.GiftCardServices;
using AxisDataService.Interfaces.GiftCardServices;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using UIModels.GiftCard;

namespace AxisBusinessService.Implementation.GiftCardServices
{
    [Export(typeof(IGiftCardBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GiftCardBusinessService : BusinessServiceBase, IGiftCardBusinessService, IBusinessService
    {
        private readonly IGiftCardDataService _giftCardDataService;

        [ImportingConstructor]
        public GiftCardBusinessService(IGiftCardDataService giftCardDataService)
        {
            _giftCardDataService = giftCardDataService;
        }

        public ObservableCollection<GiftCardUIModel> GetAllGiftCards()
        {
            return _giftCardDataService.GetAllGiftCards();
        }

        public ObservableCollection<GiftCardTransactionUIModel> GetGiftCardPurchases(long giftCardId)
        {
            return _giftCardDataService.GetGiftCardPurchases(giftCardId);
        }

        public ObservableCollection<GiftCardTransactionUIModel> GetGiftCardRedemptions(long giftCardId)
        {
            return _giftCardDataService.GetGiftCardRedemptions(giftCardId);
        }

        public ObservableCollection<GiftCardReportLineItem> GetAllGiftCardTransactions()
        {
            return _giftCardDataService.GetAllGiftCardTransactions();
        }

        /// <summary>
        /// The caller supplies the TALLARIOEntities context, which is handed on unchanged to the
        /// data service.
        /// </summary>
        public GiftCard GetGiftCardByNumber(string giftCardNumber, TALLARIOEntities context)
        {
            return _giftCardDataService.GetGiftCardByNumber(giftCardNumber, context);
        }
    }
}
