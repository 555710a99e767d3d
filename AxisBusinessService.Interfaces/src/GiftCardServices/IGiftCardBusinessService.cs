/*
 * Serves gift cards and their purchase and redemption transactions as observable collections ready
 * for binding. It also finds a card by its number inside a data context.
 */
using System.Collections.ObjectModel;
using TALLARIO.DataLayer;
using UIModels.GiftCard;

namespace AxisBusinessService.Interfaces.GiftCardServices
{
    /// <summary>
    /// The store's gift cards.
    /// </summary>
    public interface IGiftCardBusinessService
    {
        ObservableCollection<GiftCardUIModel> GetAllGiftCards();

        ObservableCollection<GiftCardTransactionUIModel> GetGiftCardPurchases(long giftCardId);

        ObservableCollection<GiftCardTransactionUIModel> GetGiftCardRedemptions(long giftCardId);

        ObservableCollection<GiftCardReportLineItem> GetAllGiftCardTransactions();

        /// <summary>
        /// Takes the caller's TALLARIOEntities, so the card is read in that context and can be
        /// changed and saved along with the caller's other work.
        /// </summary>
        GiftCard GetGiftCardByNumber(string giftCardNumber, TALLARIOEntities context);
    }
}
