using System.ComponentModel;

namespace Axis.Shared.Common.Enums
{
    /// <summary>
    /// Backed by short, and the values are stored, so existing numbers must not be reused or
    /// reordered. A new origin should take the next free number, 21.
    /// </summary>
    public enum PurchaseOrderType : short
    {
        /// <summary>
        /// Set when a PO is created manually by user
        /// </summary>
        [Description("User Created")]
        UserCreated = 0,

        /// <summary>
        /// System created PO for return\RTV
        /// </summary>
        [Description("System Created - For Returns")]
        SystemCreatedForReturns = 1,

        /// <summary>
        /// System created PO for selecting PO's
        /// </summary>
        [Description("System Created - For Received By Invoice")]
        SystemCreatedForReceiveByInvoice = 2,

        /// <summary>
        /// System created PO for converting old system PO's
        /// </summary>
        [Description("System Created - For Old System PO")]
        SystemCreatedForOldSystemPO = 3,

        /// <summary>
        /// System created PO for creating hidden credit memo's
        /// </summary>
        [Description("System Created - For Hidden Credit Memo")]
        SystemCreatedForHiddenCreditMemo = 4,

        /// <summary>
        /// System created PO for selecting packing slip
        /// </summary>
        [Description("System Created - For Received By Packing Slip")]
        SystemCreatedForReceiveByPackingSlip = 5,

        /// <summary>
        /// Set when PO was created by auto order process
        /// </summary>
        [Description("System Created - Auto Order")]
        SystemCreatedAutoOrder = 6,

        /// <summary>
        /// Set when PO was created by suggested order process
        /// </summary>
        [Description("System Created - Suggested Order")]
        SystemCreatedSuggestedOrder = 7,

        /// <summary>
        /// Set when PO was created from ACK when none exists
        /// </summary>
        [Description("System Created - By Acknowledgement")]
        SystemCreatedByAcknowledgement = 8,

        /// <summary>
        /// No longer used, but saved previously by order pad
        /// </summary>
        [Description("None")]
        None = 9,

        /// <summary>
        /// System created PO to assign Items that were not ordered but showed\received on an ACK, allows entering costs and showing where they came from 
        /// </summary>
        [Description("System Created - For Receiving Items Not Ordered")]
        SystemCreatedForReceivingItemsNotOrdered = 10,

        /// <summary>
        /// System Created by enter invoice to create pseudo PO\RevCode
        /// </summary>
        [Description("System Created - For Enter Invoice")]
        SystemCreatedForEnterInvoice = 11,

        /// <summary>
        /// System created for MultiStore Transfer
        /// </summary>
        [Description("MultiStore Transfer")]
        MultiStoreTransfer = 12,

        /// <summary>
        /// System created PO for assigning by ASN
        /// </summary>
        [Description("System Created - By ASN")]
        SystemCreatedByASN = 13,

        /// <summary>
        /// System created PO for centralized purchase order.
        /// </summary>
        [Description("Centralized PO")]
        CentralizedPurchaseOrder = 14,
        /// <summary>
        /// Ordinary vendor order built from a recommendation or a special order
        /// </summary>
        [Description("Generic")]
        Generic = 15,
        /// <summary>
        /// Order built from the AXIS_TEST recommendation type
        /// </summary>
        [Description("Axis Test")]
        AXIS_TEST = 16,
        /// <summary>
        /// Special order
        /// </summary>
        [Description("Special Order")]
        SO = 17,
        /// <summary>
        /// Vendor return settled by a credit memo
        /// </summary>
        [Description("Credit Memo")]
        CreditMemo = 18,
        /// <summary>
        /// Vendor return that is not to be paid
        /// </summary>
        [Description("Do Not Pay")]
        DoNotPay = 19,
        /// <summary>
        /// Vendor return still awaiting the vendor's credit
        /// </summary>
        [Description("Awaiting Credit")]
        AwaitingCredit = 20,
        /// <summary>
        /// The return\RTV order: the same as SystemCreatedForReturns
        /// </summary>
        [Description("System Created - For Returns")]
        Return = SystemCreatedForReturns,
    }
}
