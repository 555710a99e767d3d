/*
 * Stages of a ZenlaNex order as short values spaced by ten: failure is negative and Unknown is
 * zero. Description attributes give the display text.
 */
using System.ComponentModel;

namespace AxisBusinessService.Model.Enums
{
    public enum EnumZenlaNexStage : short
    {
        [Description("Submit Failed")] SubmitFailed = -10,
        /// <summary>
        /// Its description is a single space, so the default stage displays as blank.
        /// </summary>
        [Description(" ")] Unknown = 0,
        [Description("PO Submitted")] POSubmitted = 10,
        [Description("ACK Processed")] AcknowledgementProcessed = 20,
        [Description("ASN Processed")] ASNProcessed = 30,
        [Description("Transfer In")] TransferIn = 40,
        [Description("Centralized PO")] CentralizedPurchaseOrder = 50,
        [Description("Merged PO")] MergedPurchaseOrder = 60
    }
}
