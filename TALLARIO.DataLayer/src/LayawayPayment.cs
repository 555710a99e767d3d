/*
 * Records one payment toward a layaway, which also serves as a line on a sales transaction through
 * ITransactionDetailInformation. Stored fields raise PropertyChanged under their own names, and
 * TransactionDetails is created empty on first read. The transaction-line members present the
 * payment as a one-unit line whose price, regular price and extension all equal PaymentAmount. The
 * descriptions are built from the parent Layaway plus the IsLayawayRefund and IsVoid flags set on
 * the instance. Layaway's AmountPaid and AmountDue read only PaymentAmount and Active from these
 * rows.
 */
using TALLARIO.DataLayer.Interfaces;
using AxisConstantLibrary;
using AxisConstantLibrary.Interfaces;
using System;
using System.ComponentModel;
using System.Collections.Generic;
namespace TALLARIO.DataLayer
{
    public class LayawayPayment : DataLayerBase, INotifyPropertyChanged, ITransactionDetailInformation, IStandardFields, ICompanyStore
    {
        private long _LayawayPaymentID;
        private int _CompanyID;
        private int _StoreID;
        private long _LayawayID;
        private decimal _PaymentAmount;
        /// <summary>
        /// Kept apart from PaymentAmount; Layaway's payment sums never read it.
        /// </summary>
        private decimal _PaymentTaxAmount;
        private DateTime _PaymentTimeStamp;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private bool? _IsReturned;
        public LayawayPayment() { }
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        { if (PropertyChanged != null) { PropertyChanged(this, e); } }
#region Properties
public long LayawayPaymentID { get { return _LayawayPaymentID; } set { _LayawayPaymentID = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayPaymentID")); } }
public int CompanyID { get { return _CompanyID; } set { _CompanyID = value;
OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); } }
public int StoreID { get { return _StoreID; } set { _StoreID = value;
OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); } }
public long LayawayID { get { return _LayawayID; } set { _LayawayID = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayID")); } }
public decimal PaymentAmount { get { return _PaymentAmount; } set { _PaymentAmount = value;
OnPropertyChanged(new PropertyChangedEventArgs("PaymentAmount")); } }
public decimal PaymentTaxAmount { get { return _PaymentTaxAmount; } set { _PaymentTaxAmount = value;
OnPropertyChanged(new PropertyChangedEventArgs("PaymentTaxAmount")); } }
public DateTime PaymentTimeStamp { get { return _PaymentTimeStamp; } set { _PaymentTimeStamp = value;
OnPropertyChanged(new PropertyChangedEventArgs("PaymentTimeStamp")); } }
public int UpdateUserID { get { return _UpdateUserID; } set { _UpdateUserID = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); } }
public DateTime UpdateDateTime { get { return _UpdateDateTime; } set { _UpdateDateTime = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); } }
public string UpdateMachineName { get { return _UpdateMachineName; } set { _UpdateMachineName = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); } }
public bool Active { get { return _Active; } set { _Active = value;
OnPropertyChanged(new PropertyChangedEventArgs("Active")); } }
public bool? IsReturned { get { return _IsReturned; } set { _IsReturned = value;
OnPropertyChanged(new PropertyChangedEventArgs("IsReturned")); } }
private Layaway _Layaway;
/// <summary>The Navigation property for the Layaway Table (Many to One)</summary>
	public virtual Layaway Layaway
{
get { return _Layaway; }
set { _Layaway = value;
OnPropertyChanged(new PropertyChangedEventArgs("Layaway")); }
}
private ICollection<TransactionDetail> _TransactionDetails;
/// <summary>The Navigation property for the TransactionDetail Table (One to Many)</summary>
	public virtual ICollection<TransactionDetail> TransactionDetails
{
get { if (_TransactionDetails == null) { _TransactionDetails = new HashSet<TransactionDetail>(); } return _TransactionDetails; }
set { _TransactionDetails = value;
OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails")); }
}
#endregion
#region ITransactionDetailInformation Items
public long TransDetInfoID
{
get { return LayawayPaymentID; }
}
public string TransDetInfoDescription
{
get
{
// The refund text takes precedence and is the only branch that does not dereference Layaway, so
// the other branch needs Layaway loaded.
if (IsLayawayRefund)
{
return "Layaway Refund";
}
// Placeholders are used out of order: {2} is the "VOID - " prefix, shown only for a negative
// amount with IsVoid set; {0:d} is the layaway's short date; {1} adds the ID only once the layaway
// has a non-zero key. A void of -20 on layaway 57 reads "VOID - Layaway <date> Payment (ID=57)".
return string.Format("{2}Layaway {0:d} Payment{1}", this.Layaway.LayawayTimeStamp, (Layaway.LayawayID != 0) ? string.Format(" (ID={0})", Layaway.LayawayID) : "", (PaymentAmount < 0 && IsVoid) ? "VOID - " : "");
}
}
public string TransDetInfoShortDescription
{
get
{
if (IsLayawayRefund)
{
return "Layaway Refund";
}
// Same rules without the date: a void of -20 on layaway 57 gives "VOID - Layaway ID=57 Payment",
// and a layaway whose key is still 0 gives "Layaway Payment".
return string.Format("{1}Layaway{0} Payment", (Layaway.LayawayID != 0) ? string.Format(" ID={0}", Layaway.LayawayID) : "", (PaymentAmount < 0 && IsVoid) ? "VOID - " : "");
}
}
public decimal TransDetInfoPriceCharged
{
get { return PaymentAmount; }
}
public string TransDetInfoProductUPC
{
get { return ""; }
}
public int TransDetInfoQuantity
{
// Quantity is always 1 and the extension equals PaymentAmount, so the line reads as one unit at
// the payment amount, including negative amounts.
get { return 1; }
}
public decimal TransDetInfoExtension
{
get { return PaymentAmount; }
}
public decimal TransDetInfoRegularPrice
{
// Equal to the charged price, so the line never shows a markdown.
get { return TransDetInfoPriceCharged; }
}
public string TransDetInfoManufacturer { get { return string.Empty; } }
public string TransDetInfoDepartment { get { return string.Empty; } }
public string TransDetInfoItem { get { return string.Empty; } }
/// <summary>
/// Plain flags with no backing field and no change notification; they steer the description text.
/// </summary>
public bool IsLayawayRefund { get; set; }
public long OriginalLayawayPaymentId { get; set; }
public bool IsVoid { get; set; }
#endregion ITransactionDetailInformation Items
}
}
