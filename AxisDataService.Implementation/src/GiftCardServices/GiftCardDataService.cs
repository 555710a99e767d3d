using System;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.GiftCardServices;
using AxisBusinessService.Excel.Model;
using UIModels.GiftCard;

namespace AxisDataService.Implementation.GiftCardServices
{
    /// <summary>
    /// This service provides methods for interfacing with the Gift Card Data Access services by the UIRequestProcessorService
    /// </summary>
    [Export(typeof(IGiftCardDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GiftCardDataService : DataServiceBase, IGiftCardDataService
    {
        /// <summary>
        /// Imported gift card numbers longer than this many characters fail IsGiftCardImportValid.
        /// </summary>
        private const Int32 MembershipNumberMaxLength = 50;

        /// <summary>
        /// Transaction type codes stored in GiftCardTransaction.TransactionType. Types 1, 3, 4, 5
        /// and 6 are listed as purchases; only 2 is listed as a redemption.
        /// </summary>
        private const byte SaleTransactionType = 1;
        private const byte RedemptionTransactionType = 2;
        private const byte AdjustmentIncreaseTransactionType = 3;
        private const byte ReturnTransactionType = 4;
        private const byte Reload1TransactionType = 5;
        private const byte Reload2TransactionType = 6;
        
        /// <summary>
        /// Creates a new instance of the GiftCard class and returns it
        /// </summary>
        /// <returns></returns>
        public GiftCard GetNewGiftCard()
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // The card is created from a context that is disposed on return, so it is not
                // tracked; SaveGiftCard attaches it to its own context.
                return context.GiftCards.Create();
            }
        }

        /// <summary>
        /// Saves a new, or updates an existing, gift card
        /// </summary>
        /// <param name="giftCardToSave">A reference to the gift card that needs to be saved or updated</param>
        /// <returns>The number of state changes written to the database</returns>
        public int SaveGiftCard(GiftCard giftCardToSave)
        {
            int numberOfStateChanges;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // Cards are matched on GiftCardNumber, not on the ID. An unknown number inserts
                // the passed object; a known one copies its fields onto the stored row.
                if(!context.GiftCards.Any(giftCardInContext => giftCardInContext.GiftCardNumber.Equals(giftCardToSave.GiftCardNumber)))
                {
                    context.GiftCards.Add(giftCardToSave);
                }
                else
                {
                    // Single throws if more than one row shares the number, so numbers must stay
                    // unique in the table.
                    var currentGiftCard = context.GiftCards.Single(giftCard => giftCard.GiftCardNumber.Equals(giftCardToSave.GiftCardNumber));
                    currentGiftCard.Active = giftCardToSave.Active;
                    currentGiftCard.CompanyID = giftCardToSave.CompanyID;
                    currentGiftCard.CurrentBalance = giftCardToSave.CurrentBalance;
                    currentGiftCard.GiftCardNumber = giftCardToSave.GiftCardNumber;
                    currentGiftCard.StoreID = giftCardToSave.StoreID;
                    // Only the copied fields and the common fields are written; other properties
                    // of giftCardToSave are ignored on update.
                    currentGiftCard.UpdateCommonFields();
                }

                // Returns 0 when an existing card is saved with unchanged values.
                numberOfStateChanges = context.SaveChanges();
            }

            return numberOfStateChanges;
        }

        /// <summary>
        /// Determines if a GiftCardImport object contains valid fields.
        /// </summary>
        /// <param name="importCard">The GiftCardImport object containing gift card values</param>
        /// <returns>True if the fields contained within the object are valid; false otherwise</returns>
        public Boolean IsGiftCardImportValid(global::AxisBusinessService.Excel.Model.GiftCardImport importCard)
        {
            //Test gift card number length
            Boolean validGiftCardNumberLength = (importCard.GiftCardNumber.Length <= MembershipNumberMaxLength);
            
            // Test balance is a whole number
            Int32 temp;
            // Balances must parse as a 32-bit whole number: "12.50" or a value above
            // Int32.MaxValue fails. A null string also fails here, but a null GiftCardNumber
            // throws on the line above.
            Boolean validGiftCardBalance = Int32.TryParse(importCard.CurrentBalance, out temp);
            
            // temp is 0 when parsing fails, so the parse result must be checked too; "-5" parses
            // but is rejected here.
            return (validGiftCardNumberLength && validGiftCardBalance && temp >= 0);
        }


        /// <summary>
        /// Determines if a GiftCardImport object contains a gift card number that is not already in the database
        /// </summary>
        /// <param name="giftCardToCheck">A reference to the giftcard import object whose giftcard number needs to be tested against the existing gift cards in the database.</param>
        /// <returns>True if there is no gift card in the database containing the same gift card number as the giftCardToCheck; false otherwise.</returns>
        public Boolean IsGiftCardImportUnique(GiftCardImport giftCardToCheck)
        {
            using(TALLARIOEntities context = new TALLARIOEntities())
            {
                // Matches on GiftCardNumber rather than the primary key. It also sees inactive
                // cards, so an inactive card still blocks an import.
                return !context.GiftCards.Any(giftCard => giftCard.GiftCardNumber == giftCardToCheck.GiftCardNumber);
            }
        }

        /// <summary>
        /// Returns a reference to the gift card that is mapped to the gift card number provided by the method's caller
        /// </summary>
        /// <param name="giftCardNumber"></param>
        /// <returns></returns>
        public GiftCard GetGiftCardByNumber(string giftCardNumber)
        {
            // Inactive cards are treated as not found and give null.
            return DataAccessService.All<GiftCard>()
                                    .FirstOrDefault(g => g.GiftCardNumber == giftCardNumber && g.Active);
        }

        /// <summary>
        /// Returns a reference to the gift card that is mapped to the gift card number provided by the method's caller
        /// </summary>
        /// <param name="giftCardNumber"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public GiftCard GetGiftCardByNumber(string giftCardNumber, TALLARIOEntities context)
        {
            // Uses the caller's context so the returned card stays tracked there and can be
            // changed and saved in the same unit of work.
            return context.GiftCards.FirstOrDefault(g => g.GiftCardNumber == giftCardNumber && g.Active);
        }

        /// <summary>
        /// Returns a collection of all the Gift Cards in the Gift Card table
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<GiftCardUIModel> GetAllGiftCards()
        {
            using(var context = new TALLARIOEntities())
            {
                // The query runs while the context is open; the collection is filled before
                // disposal.
                return new ObservableCollection<GiftCardUIModel>(context.GiftCards
                                                      .Where(gc => gc.CompanyID == CompanyId && gc.Active)
                                                      .Select(gc => new GiftCardUIModel {GiftCardId = gc.GiftCardID, StoreId = gc.StoreID, GiftCardNumber = gc.GiftCardNumber, CurrentBalance = gc.CurrentBalance }));
            }
        }

        /// <summary>
        /// Returns a collection of purchase and reload gift card transactions from the database
        /// </summary>
        /// <param name="giftCardId">The ID of the gift card we're retrieving the transactions for</param>
        /// <returns>A collection of gift card transactions</returns>
        public ObservableCollection<GiftCardTransactionUIModel> GetGiftCardPurchases(Int64 giftCardId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Returns are stored with a positive Amount and shown negated so they reduce the
                // purchase total, e.g. a 20 sale and a 5 return show as 20 and -5.
                return new ObservableCollection<GiftCardTransactionUIModel>(context.GiftCardTransactions.Where(gct => gct.GiftCardID == giftCardId
                                                                && gct.Active && (gct.TransactionType == SaleTransactionType || gct.TransactionType == Reload1TransactionType || gct.TransactionType == Reload2TransactionType || gct.TransactionType == ReturnTransactionType || gct.TransactionType == AdjustmentIncreaseTransactionType))
                                                                .Select(gct => new GiftCardTransactionUIModel { StoreId = gct.StoreID, TransactionDateTime = gct.TransactionDateTime, TransactionId = gct.TransactionID.ToString(), FirstName = gct.FirstName, LastName = gct.LastName, Amount = (gct.TransactionType == ReturnTransactionType)? -gct.Amount : gct.Amount})
                                        .OrderBy(x => x.TransactionDateTime));
            }
        }

        /// <summary>
        /// Returns a collection of gift card redemption transactions from the database for a particular gift card
        /// </summary>
        /// <param name="giftCardId"></param>
        /// <returns></returns>
        public ObservableCollection<GiftCardTransactionUIModel> GetGiftCardRedemptions(Int64 giftCardId)
        {
            using (var context = new TALLARIOEntities())
            {
                return new ObservableCollection<GiftCardTransactionUIModel>(context.GiftCardTransactions.Where(gct => gct.GiftCardID == giftCardId
                                                                && gct.Active && gct.TransactionType == RedemptionTransactionType).Select(gct => new GiftCardTransactionUIModel { StoreId = gct.StoreID, TransactionDateTime = gct.TransactionDateTime, TransactionId = gct.TransactionID.ToString(), FirstName = gct.FirstName, LastName = gct.LastName, Amount = gct.Amount })
                                                                .OrderBy(x => x.TransactionDateTime));                                                                      
            }
        }

        /// <summary>
        /// Returns a collection of all gift card transactions
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<GiftCardReportLineItem> GetAllGiftCardTransactions()
        {
            using (var context = new TALLARIOEntities())
            {
                // Loads the GiftCard with each row because the card number is read after the
                // query, in memory.
                var transactions = context.GiftCardTransactions.Include("GiftCard")
                                          .Where(t => t.CompanyID == CompanyId && t.Active)
                                          .ToList();

                // The Active check repeats the database filter and has no effect here.
                var purchaseTransactions = transactions.Where(gct => gct.Active && (gct.TransactionType == SaleTransactionType || gct.TransactionType == Reload1TransactionType || gct.TransactionType == Reload2TransactionType || gct.TransactionType == ReturnTransactionType || gct.TransactionType == AdjustmentIncreaseTransactionType))
                                                        .Select(gct => new GiftCardReportLineItem { StoreId = gct.StoreID, GiftCardNumber = gct.GiftCard.GiftCardNumber, TransactionDateTime = gct.TransactionDateTime, PurchaseTransactionId = gct.TransactionID.ToString(), PurchaseFirstName = gct.FirstName, PurchaseLastName = gct.LastName, PurchaseAmount = (gct.TransactionType == ReturnTransactionType)? -gct.Amount : gct.Amount});

                // Redemption lines fill only the Use columns and purchase lines only the Purchase
                // columns, so each report line has one side empty.
                var redemptionTransactions = transactions.Where(gct => gct.Active && gct.TransactionType == RedemptionTransactionType)
                                                         .Select(gct => new GiftCardReportLineItem { StoreId = gct.StoreID, GiftCardNumber = gct.GiftCard.GiftCardNumber, TransactionDateTime = gct.TransactionDateTime, UseTransactionId = gct.TransactionID, UseFirstName = gct.FirstName, UseLastName = gct.LastName, UseAmount = gct.Amount});

                // Sorted by card number, then by time, so each card's purchases and redemptions
                // interleave by time.
                return new ObservableCollection<GiftCardReportLineItem>(purchaseTransactions
                                                            .Concat(redemptionTransactions).OrderBy(x => x.GiftCardNumber)
                                                            .ThenBy(x => x.TransactionDateTime));
            }
        }

        /// <summary>
        /// Checks all transactions, active or not, and across all companies, so a match in any
        /// company counts as reported.
        /// </summary>
        public Boolean IsGiftCardTransactionAlreadyReported(string giftCardNumber, Int64 transactionId, byte transactionType)
        {
            return DataAccessService.All<GiftCardTransaction>()
                                    .Any(g => g.GiftCard.GiftCardNumber == giftCardNumber && g.TransactionID == transactionId && g.TransactionType == transactionType);
        }
 
    }   
}
