using System;
using System.Collections.ObjectModel;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Excel.Model;
using TALLARIO.DataLayer;
using UIModels.GiftCard;

namespace AxisDataService.Interfaces.GiftCardServices
{
    /// <summary>
    /// Data service contract of GiftCardDataService: card lookup/new/save, import checks, purchases/redemptions.
    /// </summary>
    public interface IGiftCardDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Creates a new instance of the GiftCard class and returns it
        /// </summary>
        /// <returns></returns>
        GiftCard GetNewGiftCard();

        /// <summary>
        /// Saves a new, or updates an existing, gift card
        /// </summary>
        /// <param name="giftCardToSave">A reference to the gift card that needs to be saved or updated</param>
        /// <returns>The number of state changes written to the database</returns>
        int SaveGiftCard(GiftCard giftCardToSave);

        /// <summary>
        /// Determines if a GiftCardImport object contains valid fields.
        /// </summary>
        /// <param name="importCard">The GiftCardImport object containing gift card values</param>
        /// <returns>True if the fields contained within the object are valid; false otherwise</returns>
        Boolean IsGiftCardImportValid(global::AxisBusinessService.Excel.Model.GiftCardImport importCard);

        /// <summary>
        /// Determines if a GiftCardImport object contains a gift card number that is not already in the database
        /// </summary>
        /// <param name="giftCardToCheck">A reference to the giftcard import object whose giftcard number needs to be tested against the existing gift cards in the database.</param>
        /// <returns>True if there is no gift card in the database containing the same gift card number as the giftCardToCheck; false otherwise.</returns>
        Boolean IsGiftCardImportUnique(GiftCardImport giftCardToCheck);

        /// <summary>
        /// Returns a reference to the gift card that is mapped to the gift card number provided by the method's caller
        /// </summary>
        /// <param name="giftCardNumber"></param>
        /// <returns></returns>
        GiftCard GetGiftCardByNumber(string giftCardNumber);

        /// <summary>
        /// Returns a reference to the gift card that is mapped to the gift card number provided by the method's caller
        /// </summary>
        /// <param name="giftCardNumber"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        GiftCard GetGiftCardByNumber(string giftCardNumber, TALLARIOEntities context);

        /// <summary>
        /// Returns a collection of all the Gift Cards in the Gift Card table
        /// </summary>
        /// <returns></returns>
        ObservableCollection<GiftCardUIModel> GetAllGiftCards();

        /// <summary>
        /// Returns a collection of purchase and reload gift card transactions from the database
        /// </summary>
        /// <param name="giftCardId">The ID of the gift card we're retrieving the transactions for</param>
        /// <returns>A collection of gift card transactions</returns>
        ObservableCollection<GiftCardTransactionUIModel> GetGiftCardPurchases(Int64 giftCardId);

        /// <summary>
        /// Returns a collection of gift card redemption transactions from the database for a particular gift card
        /// </summary>
        /// <param name="giftCardId"></param>
        /// <returns></returns>
        ObservableCollection<GiftCardTransactionUIModel> GetGiftCardRedemptions(Int64 giftCardId);

        /// <summary>
        /// Returns a collection of all gift card transactions
        /// </summary>
        /// <returns></returns>
        ObservableCollection<GiftCardReportLineItem> GetAllGiftCardTransactions();

        /// <summary>
        /// Checks all transactions, active or not, and across all companies, so a match in any
        /// company counts as reported.
        /// </summary>
        Boolean IsGiftCardTransactionAlreadyReported(string giftCardNumber, Int64 transactionId, byte transactionType);
    }
}
