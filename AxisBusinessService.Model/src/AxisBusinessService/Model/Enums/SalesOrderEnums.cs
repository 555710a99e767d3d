namespace AxisBusinessService.Model.Enums
{
  using System.ComponentModel;

  /// <summary>
  /// Class which contains enums for SalesOrder
  /// </summary>
  public class SalesOrderEnums
  {
    /// <summary>
    /// Byte values are explicit; keep them, since the numbers are the stored form.
    /// </summary>
    public enum EnumSalesOrderType : byte
    {
      [Description("Manual Order")]
      ManualOrder = 0,

      [Description("Web Order - Prepaid")]
      WebOrder = 1,

      [Description("Quote")]
      Quote = 2,

      [Description("Transfer Out")]
      TransferOut = 3,

      [Description("Web Order - Unpaid")]
      WebOrderUnpaid = 4,

      [Description("Gun Order")]
      Gun = 5,

      [Description("Vendor Order")]
      Vendor = 6
    }

    /// <summary>
    /// No explicit values, so the order sets the numbers; add new members only at the end.
    /// </summary>
    public enum SalesOrderLockedStatus
    {
      [Description("Locked By Another User")]
      LockedByAnother,

      [Description("Locked By Current User")]
      LockedByYou,

      [Description("Lock Expired")]
      LockedExpired,

      [Description("Record Unavailable")]
      Unavailable,

      [Description("Record Unlocked")]
      Available

    }

    public enum EnumSalesOrderStatus : byte
    {
      [Description("Open")]
      Open = 0,

      [Description("Closed")]
      Closed = 1,

      [Description("Closed - Register")]
      ClosedRegister = 2,

      [Description("Quote")]
      Quote = 3
    }

    /// <summary>
    /// Payment types by their PaymentTypeID in the store database; 6 is the house (charge) account.
    /// </summary>
    public enum EnumPaymentType : byte
    {
      [Description("House Account")]
      House = 6
    }

    /// <summary>
    /// Always add new tax types to the end of the list
    /// </summary>
    public enum EnumSalesOrderTaxType : byte
    {
      /// <summary>
      /// Appending keeps the byte values that already exist valid.
      /// </summary>
      Default = 0,
      TaxExempt = 1,
      Nontaxable = 2,
      AdditionalTaxType = 3
    }
  }
}
