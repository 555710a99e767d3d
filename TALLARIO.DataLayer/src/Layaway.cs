/*
 * Holds a customer's layaway header and works out its money figures on demand from its detail
 * lines and payments. Every setter raises PropertyChanged with the property's own name, and the
 * collection getters create an empty set on first read so the derived totals can always sum them.
 * Total, SubtotalNoTax, Tax, AmountPaid and AmountDue are recomputed on every read from rows whose
 * Active flag is set, and nothing is cached. AmountRemaining works from the stored LayawayTotal
 * instead of the line items, and Initialize wires a handler so that a change to that stored total
 * also announces AmountRemaining.
 */
using TALLARIO.DataLayer.Interfaces;
using AxisConstantLibrary;
using AxisConstantLibrary.Interfaces;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
namespace TALLARIO.DataLayer
{
    public class Layaway : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        private long _LayawayID;
        private int _CompanyID, _StoreID, _CustomerID, _EmployeeID;
        private string _LayawayTitle = string.Empty;
        private bool _LayawayCompleted;
        private DateTime _LayawayTimeStamp;
        private int _LayawayTermsID;
        private decimal _LayawayTotal;
        private DateTime? _LayawayDeliveredDate;
        private string _Notes = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        public Layaway() { }
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        { if (PropertyChanged != null) { PropertyChanged(this, e); } }
        #region Properties
        public long LayawayID { get { return _LayawayID; } set { _LayawayID = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayID")); } }
public int CompanyID { get { return _CompanyID; } set { _CompanyID = value;
OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); } }
public int StoreID { get { return _StoreID; } set { _StoreID = value;
OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); } }
public int CustomerID { get { return _CustomerID; } set { _CustomerID = value;
OnPropertyChanged(new PropertyChangedEventArgs("CustomerID")); } }
public int EmployeeID { get { return _EmployeeID; } set { _EmployeeID = value;
OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID")); } }
public string LayawayTitle { get { return _LayawayTitle; } set { _LayawayTitle = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayTitle")); } }
public bool LayawayCompleted { get { return _LayawayCompleted; } set { _LayawayCompleted = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayCompleted")); } }
public DateTime LayawayTimeStamp { get { return _LayawayTimeStamp; } set { _LayawayTimeStamp = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayTimeStamp")); } }
public int LayawayTermsID { get { return _LayawayTermsID;} set { _LayawayTermsID = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayTermsID"));} }
public decimal LayawayTotal { get { return _LayawayTotal; } set { _LayawayTotal = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayTotal")); } }
public DateTime? LayawayDeliveredDate { get { return _LayawayDeliveredDate; } set { _LayawayDeliveredDate = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayDeliveredDate")); } }
public string Notes { get { return _Notes; } set { _Notes = value;
OnPropertyChanged(new PropertyChangedEventArgs("Notes")); } }
public int UpdateUserID { get { return _UpdateUserID; } set { _UpdateUserID = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); } }
public DateTime UpdateDateTime { get { return _UpdateDateTime; } set { _UpdateDateTime = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); } }
public string UpdateMachineName { get { return _UpdateMachineName; } set { _UpdateMachineName = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); } }
public bool Active { get { return _Active; } set { _Active = value;
OnPropertyChanged(new PropertyChangedEventArgs("Active")); } }
private Employee _Employee;
public virtual Employee Employee
{
get { return _Employee; }
set { _Employee = value;
OnPropertyChanged(new PropertyChangedEventArgs("Employee")); }
}
private Customer _Customer;
public virtual Customer Customer
{
get { return _Customer; }
set { _Customer = value;
OnPropertyChanged(new PropertyChangedEventArgs("Customer")); }
}
private ICollection<LayawayPayment> _LayawayPayments;
public virtual ICollection<LayawayPayment> LayawayPayments
{
// Created on first read so the LINQ sums in the derived properties see an empty set instead of
// null; assigning through the setter replaces the set and raises a notification, but adding to the
// returned set raises none.
get { if (_LayawayPayments == null) { _LayawayPayments = new HashSet<LayawayPayment>(); } return _LayawayPayments; }
set { _LayawayPayments = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayPayments")); }
}
private ICollection<LayawayDetail> _LayawayDetails;
public virtual ICollection<LayawayDetail> LayawayDetails
{
get { if (_LayawayDetails == null) { _LayawayDetails = new HashSet<LayawayDetail>(); } return _LayawayDetails; }
set { _LayawayDetails = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetails")); }
}
private ICollection<ExternalLayaway> _ExternalLayaways;
public virtual ICollection<ExternalLayaway> ExternalLayaways
{
get { if (_ExternalLayaways == null) { _ExternalLayaways = new HashSet<ExternalLayaway>(); } return _ExternalLayaways; }
set { _ExternalLayaways = value;
OnPropertyChanged(new PropertyChangedEventArgs("ExternalLayaways")); }
}
public decimal AmountRemaining
{
get
{
// Uses the stored LayawayTotal, not the computed Total, and the payment sum is not rounded, so
// this can differ from AmountDue: a LayawayTotal of 100, a Total of 99.50 and active payments of
// 40 give 60 here and 59.50 there. Inactive payments are ignored.
var existingPayment = LayawayPayments.Where(lp => lp.Active).Sum(lp => lp.PaymentAmount);
return LayawayTotal - existingPayment;
}
}
public decimal Total
{
get
{
// Each active line contributes its charged price plus every tax attached to it, and rounding
// happens once on the grand sum with Math.Round's default to-even rule, so a sum of 10.135 becomes
// 10.14 and 10.125 becomes 10.12. An empty detail set gives 0.
return Math.Round(LayawayDetails.Where(ld => ld.Active).Sum(ld => ld.PriceCharged +
ld.LayawayDetailTaxes.Sum(ldt => ldt.TaxAmount)), 2);
}
}
public decimal SubtotalNoTax
{
get
{
return
Math.Round(LayawayDetails.Where(ld => ld.Active).Sum(ld => ld.PriceCharged), 2);
}
}
public decimal Tax
{
get
{
// Rounded on its own, so SubtotalNoTax plus Tax can miss Total by a cent: a subtotal of 10.01 with
// tax of 0.125 gives Tax 0.12 but Total 10.14.
return
Math.Round(LayawayDetails.Where(ld => ld.Active).Sum(ld => ld.LayawayDetailTaxes.Sum(ldt => ldt.TaxAmount)), 2);
}
}
public decimal AmountDue
{
get
{
// Goes negative when active payments exceed Total; a Total of 50 with 60 paid gives -10.
return
Total - Math.Round(LayawayPayments.Where(lp => lp.Active).Sum(lPayment => lPayment.PaymentAmount), 2);
}
}
public decimal AmountPaid
{
get
{
return
Math.Round(LayawayPayments.Where(lp => lp.Active).Sum(lPayment => lPayment.PaymentAmount), 2);
}
}
public DateTime DateDue
{
// AddMonths clamps to the last day of the target month, so a timestamp on the 31st followed by a
// 30-day month gives the 30th; the time of day is kept.
get { return LayawayTimeStamp.AddMonths(1); }
}
/// <summary>
/// Plain auto-property with no backing field and no change notification.
/// </summary>
public string EmployeeName { get; set; }
#endregion
protected override void Initialize()
{
base.Initialize();
// The class listens to its own event; without this subscription, bindings to AmountRemaining go
// stale when LayawayTotal changes.
PropertyChanged += Layaway_PropertyChanged;
}
private void Layaway_PropertyChanged(object sender,
PropertyChangedEventArgs e)
{
// Only LayawayTotal is watched, so changes to payments or detail lines announce no derived
// property.
if (e.PropertyName == "LayawayTotal")
{
OnPropertyChanged(new PropertyChangedEventArgs("AmountRemaining"));
}
}
public override string ToString()
{
// The "d" format is the current culture's short date pattern, so the text varies by locale.
return String.Format("Created: {0} Name: {1}", LayawayTimeStamp.ToString("d"), LayawayTitle);
}
}
}
