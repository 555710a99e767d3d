/*
 * Gift card message types share GiftCardMessage's amount, transaction and customer name fields.
 * ProductMessage joins common product data, store-specific data and attributes. GiftCardReload
 * also exposes inherited members through the IGiftCardReload interface.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    /// <summary>
    /// Adds no members; like the other empty GiftCard subclasses, only its type sets it apart.
    /// </summary>
    public class GiftCardImport : GiftCardMessage
    {        
    }

    public class GiftCardMessage : AxisStoreDistributableOutboundMessage
    {
        public decimal Amount { get; set; }                
        public Int64 TransactionID { get; set; }        
        public DateTime TransactionDateTime { get; set; }        
        public String CustomerFirstName { get; set; }        
        public String CustomerLastName { get; set; }
        public byte TransactionType { get; set; }
    }

    public class GiftCardReturn : GiftCardMessage
    {
    }

    public class GiftCardPaymentReturn : GiftCardMessage
    {
    }

    public class GiftCardRedemption : GiftCardMessage
    {
    }

    public class GiftCardPurchase : GiftCardMessage
    {
    }

    /// <summary>
    /// Each explicit IGiftCardReload member reads and writes the inherited base member of the same
    /// name. A value set through the interface is therefore the same value seen on the message
    /// itself.
    /// </summary>
    public class GiftCardReload : GiftCardMessage, IGiftCardReload
    {
        string IGiftCardReload.Identifier
        {
            get { return base.Identifier; }
            set { base.Identifier = value; }
        }

        int IGiftCardReload.CompanyStoreID
        {
            get { return base.CompanyStoreID; }
            set { base.CompanyStoreID = value; }
        }

        int IGiftCardReload.CompanyID
        {
            get { return base.CompanyID; }
            set { base.CompanyID = value; }
        }

        DateTime IGiftCardReload.Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        string IGiftCardReload.UserName
        {
            get { return base.UserName; }
            set { base.UserName = value; }
        }
    }

    public class ProductMessage : AxisStoreDistributableOutboundMessage
    {
        public CommonProductData CommonData { get; set; }
        public StoreSpecificProductData StoreData { get; set; }
        /// <summary>
        /// Not created anywhere in this class, so it is null until assigned.
        /// </summary>
        public List<AddProductAttribute> Attributes { get; set; }

        /// <summary>
        /// CommonData must be set before this is called; a null CommonData makes it throw
        /// NullReferenceException. StoreData and Attributes are not written.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}; {1}",
                CommonData.ToString(),
                base.ToString());
        }
    }
}
