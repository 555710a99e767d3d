/*
 * Gives reporting data services a shared base that finds the IDs of a company and store's active
 * reserved gift card, deposit and membership payment products, plus a query for active
 * transactions in a date range. Each ID getter queries Products only while its field is still
 * zero, then returns the stored value. The transaction query is returned unexecuted, so callers
 * can add filters before it runs. All lookups filter by the inherited CompanyId and StoreId.
 */
using System;
using System.Data.Entity;
using System.Linq;
using FenveNor.Services.Core;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisConstantLibrary;
using UIModels.Reports;
using AxisBusinessService.Model;
using Microsoft.Practices.ServiceLocation;

namespace AxisDataService.Implementation
{
    public abstract class BaseReportingDataService : DataServiceBase
    {
        /// <summary>
        /// These IDs are cached per instance, so each company/store looks up its own values. The first
        /// value found is reused for later calls on this instance.
        /// </summary>
        private long _giftCardID;
        private long _depositID;
        private long _membershipPaymentId;

        public long GetGiftCardProductID(TALLARIOEntities context)
        {
            // Zero means not yet found; FirstOrDefault yields 0 when no matching product exists,
            // so that case queries again on every call.
            if (_giftCardID == 0)
            {
                _giftCardID = (from n in context.Products
                    where n.CompanyID == CompanyId && n.StoreID == StoreId && n.Active && n.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.GiftCard
                    select n.ProductID).FirstOrDefault();
            }
            return _giftCardID;
        }

        public long GetDepositProductID(TALLARIOEntities context)
        {
            if (_depositID == 0)
            {
                _depositID = (from n in context.Products
                    where n.CompanyID == CompanyId && n.StoreID == StoreId && n.Active && n.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.Deposit
                    select n.ProductID).FirstOrDefault();
            }
            return _depositID;
        }

        public long GetMembershipPaymentId(TALLARIOEntities context)
        {
            if (_membershipPaymentId == 0)
            {
                _membershipPaymentId = (from n in context.Products
                    where n.CompanyID == CompanyId && n.StoreID == StoreId && n.Active && n.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.MembershipPayment
                    select n.ProductID).FirstOrDefault();
            }
            return _membershipPaymentId;
        }

        public IQueryable<Transaction> GetActiveTransactions(TALLARIOEntities context, DateTime startDate, DateTime endDate)
        {
            // The range is half-open, so a transaction stamped exactly at endDate is left out and
            // back-to-back ranges such as day 1 to day 2 and day 2 to day 3 count it once. Only
            // rows with status "C" pass.
            return context.Transactions.Where(transaction =>
                transaction.TransTimeStamp >= startDate &&
                transaction.TransTimeStamp < endDate &&
                transaction.CompanyID == CompanyId &&
                transaction.StoreID == StoreId &&
                transaction.Active && transaction.TransactionStatus == "C");
        }
    }
}
