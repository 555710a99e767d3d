/*
 * Three plain data-holder classes, each made only of get/set properties over private backing
 * fields, with no logic, validation or shared state between them. Callers create an instance with
 * the parameterless constructor and may assign the properties in any order, since no property
 * depends on another. Most values are nullable, so a missing value reads as null rather than as
 * zero or a default date. The two classes with a DescriptorValue string start it as an empty
 * string instead of null.
 */
using System;

namespace TALLARIO.DataLayer {
    /// <summary>
    /// One row of per-detail layaway data: a required detail id, then optional date, transaction,
    /// money and descriptor values.
    /// </summary>
    public class fn_GetCompletedLayawayDepts_Result {
        /// <summary>
        /// Plain Int32, not nullable, so a fresh instance reads 0 here until it is set; 0 cannot be
        /// told apart from an unset id.
        /// </summary>
        private System.Int32 _LayawayDetailId;
        /// <summary>
        /// Nullable, like every field below it in this class, so HasValue is false until a value is
        /// assigned.
        /// </summary>
        private System.Nullable<System.DateTime> _PaymentDate;
        private System.Nullable<System.Int32> _TransactionId;
        /// <summary>
        /// Price, cost and tax amounts are kept separately as decimals and are never combined or
        /// checked against each other here.
        /// </summary>
        private System.Nullable<System.Decimal> _PriceCharged;
        private System.Nullable<System.Decimal> _CogsAmount;
        private System.Nullable<System.Decimal> _TaxAmount;
        private System.Nullable<System.Int32> _DescriptorId;
        public System.Int32 LayawayDetailId {
            get {
                return _LayawayDetailId;
            }
            set {
                _LayawayDetailId = value;
            }
        }
        public System.Nullable<System.DateTime> PaymentDate {
            get {
                return _PaymentDate;
            }
            set {
                _PaymentDate = value;
            }
        }
        public System.Nullable<System.Int32> TransactionId {
            get {
                return _TransactionId;
            }
            set {
                _TransactionId = value;
            }
        }
        public System.Nullable<System.Decimal> PriceCharged {
            get {
                return _PriceCharged;
            }
            set {
                _PriceCharged = value;
            }
        }
        public System.Nullable<System.Decimal> CogsAmount {
            get {
                return _CogsAmount;
            }
            set {
                _CogsAmount = value;
            }
        }
        public System.Nullable<System.Decimal> TaxAmount {
            get {
                return _TaxAmount;
            }
            set {
                _TaxAmount = value;
            }
        }
        public System.Nullable<System.Int32> DescriptorId {
            get {
                return _DescriptorId;
            }
            set {
                _DescriptorId = value;
            }
        }
        /// <summary>
        /// The setter stores whatever it is given, null included, so the empty-string default holds
        /// only until something assigns this property.
        /// </summary>
        public string DescriptorValue {
            get {
                return _DescriptorValue;
            }
            set {
                _DescriptorValue = value;
            }
        }
        /// <summary>
        /// Declared after the properties, but field initializers still run before the constructor
        /// body. A new instance therefore reads LayawayDetailId 0, PriceCharged null and
        /// DescriptorValue "".
        /// </summary>
        private string _DescriptorValue = string.Empty;
        /// <summary>
        /// Empty constructor: all starting values come from field defaults and the initializer
        /// above.
        /// </summary>
        public fn_GetCompletedLayawayDepts_Result() {
        }
    }
    /// <summary>
    /// One row of layaway summary data. Unlike the other two classes, every field here is nullable,
    /// LayawayId included, and there is no string property.
    /// </summary>
    public class fn_GetCompletedLayaways_Result {
        /// <summary>
        /// Even the LayawayId can be null, so code reading it must check HasValue before using
        /// Value.
        /// </summary>
        private System.Nullable<System.Int32> _LayawayId;
        private System.Nullable<System.Int32> _TransactionId;
        private System.Nullable<System.Int32> _LastLayawayPaymentId;
        /// <summary>
        /// Last payment, total payments and total taxes are independent fields, and no code here
        /// keeps them consistent with each other.
        /// </summary>
        private System.Nullable<System.Decimal> _LastPaymentAmount;
        private System.Nullable<System.DateTime> _LastPaymentDate;
        private System.Nullable<System.Decimal> _TotalPayments;
        private System.Nullable<System.Decimal> _TotalTaxes;
        private System.Nullable<System.Int32> _DescriptorId;
        /// <summary>
        /// Spelled with a capital "ID", unlike LayawayDetailId in the first class. C# names are
        /// case-sensitive, so any code that matches properties by name must use each spelling
        /// exactly as it stands.
        /// </summary>
        private System.Nullable<System.Int32> _LayawayDetailID;
        private System.Nullable<System.Decimal> _LayawayDetailAmount;
        public System.Nullable<System.Int32> LayawayId {
            get {
                return _LayawayId;
            }
            set {
                _LayawayId = value;
            }
        }
        public System.Nullable<System.Int32> TransactionId {
            get {
                return _TransactionId;
            }
            set {
                _TransactionId = value;
            }
        }
        public System.Nullable<System.Int32> LastLayawayPaymentId {
            get {
                return _LastLayawayPaymentId;
            }
            set {
                _LastLayawayPaymentId = value;
            }
        }
        public System.Nullable<System.Decimal> LastPaymentAmount {
            get {
                return _LastPaymentAmount;
            }
            set {
                _LastPaymentAmount = value;
            }
        }
        public System.Nullable<System.DateTime> LastPaymentDate {
            get {
                return _LastPaymentDate;
            }
            set {
                _LastPaymentDate = value;
            }
        }
        public System.Nullable<System.Decimal> TotalPayments {
            get {
                return _TotalPayments;
            }
            set {
                _TotalPayments = value;
            }
        }
        public System.Nullable<System.Decimal> TotalTaxes {
            get {
                return _TotalTaxes;
            }
            set {
                _TotalTaxes = value;
            }
        }
        public System.Nullable<System.Int32> DescriptorId {
            get {
                return _DescriptorId;
            }
            set {
                _DescriptorId = value;
            }
        }
        public System.Nullable<System.Int32> LayawayDetailID {
            get {
                return _LayawayDetailID;
            }
            set {
                _LayawayDetailID = value;
            }
        }
        public System.Nullable<System.Decimal> LayawayDetailAmount {
            get {
                return _LayawayDetailAmount;
            }
            set {
                _LayawayDetailAmount = value;
            }
        }
        public fn_GetCompletedLayaways_Result() {
        }
    }
    /// <summary>
    /// Same shape as the first layaway detail class, keyed by a special-order detail id instead. It
    /// uses the int and decimal keyword aliases, which are the same types as Int32 and Decimal.
    /// </summary>
    public class fn_GetCompletedSpecialOrdersDepts_Result {
        /// <summary>
        /// Not nullable, so an instance reads 0 until the id is assigned.
        /// </summary>
        private int _SpecialOrderDetailId;
        private System.Nullable<System.DateTime> _PaymentDate;
        private System.Nullable<int> _TransactionId;
        private System.Nullable<decimal> _PriceCharged;
        private System.Nullable<decimal> _CogsAmount;
        private System.Nullable<decimal> _TaxAmount;
        private System.Nullable<int> _DescriptorId;
        public int SpecialOrderDetailId {
            get {
                return _SpecialOrderDetailId;
            }
            set {
                _SpecialOrderDetailId = value;
            }
        }
        public System.Nullable<System.DateTime> PaymentDate {
            get {
                return _PaymentDate;
            }
            set {
                _PaymentDate = value;
            }
        }
        public System.Nullable<int> TransactionId {
            get {
                return _TransactionId;
            }
            set {
                _TransactionId = value;
            }
        }
        public System.Nullable<decimal> PriceCharged {
            get {
                return _PriceCharged;
            }
            set {
                _PriceCharged = value;
            }
        }
        public System.Nullable<decimal> CogsAmount {
            get {
                return _CogsAmount;
            }
            set {
                _CogsAmount = value;
            }
        }
        public System.Nullable<decimal> TaxAmount {
            get {
                return _TaxAmount;
            }
            set {
                _TaxAmount = value;
            }
        }
        public System.Nullable<int> DescriptorId {
            get {
                return _DescriptorId;
            }
            set {
                _DescriptorId = value;
            }
        }
        /// <summary>
        /// Accepts null through the setter, the same as in the first class.
        /// </summary>
        public string DescriptorValue {
            get {
                return _DescriptorValue;
            }
            set {
                _DescriptorValue = value;
            }
        }
        /// <summary>
        /// Starts as an empty string, so a fresh instance never returns null here unless null is
        /// assigned later.
        /// </summary>
        private string _DescriptorValue = string.Empty;
        /// <summary>
        /// Empty constructor; it adds no setup beyond the field defaults.
        /// </summary>
        public fn_GetCompletedSpecialOrdersDepts_Result() {
        }
    }
}
