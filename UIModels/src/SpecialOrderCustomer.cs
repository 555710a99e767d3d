/*
 * Represents a customer waiting on a special order line as a bindable model and converts it into a
 * SpecialOrderDetailModel. Setters store the value and raise a change notification. CustomerName,
 * IsSelected and SpecialOrderDate also announce CustomerNameDisplay, because that text is computed
 * from those three. Identity ignores the detail and order IDs, so two detail lines for the same
 * customer on the same date compare equal. A small SpecialOrderDetailUIModel carrying only a name
 * sits alongside it.
 */
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Enums;
using System;

namespace UIModels
{
    /// <summary>
    /// A customer waiting on a special order. Equality is by customer name and special order date.
    /// </summary>
    public class SpecialOrderCustomer : BaseUIModel<long>
    {
        #region Fields
        private string _customerName;
        private long _specialOrderDetailId;

        private bool _ordered;
        private bool _received;
        private long? _purchaseOrderDetailId;
        private bool _isSelected;
        private DateTime _specialOrderDate;
        private string _serialNumber = string.Empty;
        /// <summary>
        /// Unlike _serialNumber, which starts empty, _upc has no initializer and is null until set.
        /// </summary>
        private string _upc;
        #endregion

        #region Properties

        /// <summary>
        /// Auto-property with no change notification. It is copied into the detail model's
        /// SpecialOrderID.
        /// </summary>
        public long SpecialOrderID { get; set; }

        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                _customerName = value;
                OnPropertyChanged("CustomerName");
                OnPropertyChanged("CustomerNameDisplay");
            }
        }

        public long SpecialOrderDetailId
        {
            get { return _specialOrderDetailId; }
            set
            {
                _specialOrderDetailId = value;
                OnPropertyChanged("SpecialOrderDetailId");
            }
        }

        public bool Ordered
        {
            get { return _ordered; }
            set
            {
                _ordered = value;
                OnPropertyChanged("Ordered");
            }
        }

        public bool Received
        {
            get { return _received; }
            set
            {
                _received = value;
                OnPropertyChanged("Received");
            }
        }

        public long? PurchaseOrderDetailId
        {
            get { return _purchaseOrderDetailId; }
            set
            {
                _purchaseOrderDetailId = value;
                OnPropertyChanged("PurchaseOrderDetailId");
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
                OnPropertyChanged("CustomerNameDisplay");
            }
        }

        public DateTime SpecialOrderDate
        {
            get { return _specialOrderDate; }
            set
            {
                _specialOrderDate = value;
                OnPropertyChanged("SpecialOrderDate");
                OnPropertyChanged("CustomerNameDisplay");
            }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value;
                OnPropertyChanged("SerialNumber");
            }
        }
        public string UPC
        {
            get { return _upc; }
            set
            {
                _upc = value;
                OnPropertyChanged("UPC");
            }
        }

        /// <summary>
        /// ReceivedItem supplies ProductID in ToSpecialOrderDetailModel. Neither this nor
        /// ReceivedSerialItem raises a notification when assigned.
        /// </summary>
        public ReceivedItem ReceivedItem { get; set; }
        public ReceivedSerialItem ReceivedSerialItem { get; set; }

        /// <summary>
        /// A selected customer shows only the name. Otherwise the short date is appended, and when
        /// the date is DateTime.MinValue a trailing space is left in its place. Example: "Smith
        /// 3/4/2020".
        /// </summary>
        public string CustomerNameDisplay
        {
            get
            {
                // Returns the raw name here, even if it is null. In the formatted branch
                // string.Format turns a null name into an empty string, so a null name with a date
                // gives " 3/4/2020".
                if (IsSelected) return CustomerName;

                return string.Format("{0} {1}", CustomerName,
                    SpecialOrderDate == DateTime.MinValue
                        ? string.Empty
                        : SpecialOrderDate.ToShortDateString());
            }
        }

        /// <summary>
        /// CustomerId is not copied by ToSpecialOrderDetailModel and plays no part in equality.
        /// </summary>
        public int CustomerId { get; set; }

        /// <summary>
        /// ProductID comes from ReceivedItem and is null when ReceivedItem is not set.
        /// ReceivedSerialItem is not used.
        /// </summary>
        public SpecialOrderDetailModel ToSpecialOrderDetailModel()
        {
            // SpecialOrderDetailId becomes the model's Id. SerialNumber, CustomerId and IsSelected
            // are not carried over.
            return new SpecialOrderDetailModel()
            {
                CustomerName = this.CustomerName,
                IsOrdered = this.Ordered,
                IsReceived = this.Received,
                ProductID = (this.ReceivedItem != null) ? (long?)this.ReceivedItem.ProductId : null,
                PurchaseOrderDetailID = this.PurchaseOrderDetailId,
                SpecialOrderDate = this.SpecialOrderDate,
                SpecialOrderID = this.SpecialOrderID,
                UPC = this.UPC,
                Id = this.SpecialOrderDetailId,
            };
        }
        #endregion

        #region Methods
        public override bool Equals(object obj)
        {
            // Any object that is not a SpecialOrderCustomer, including null, is unequal.
            var order = obj as SpecialOrderCustomer;
            if (order != null)
            {
                // A null CustomerName compares equal only to another null CustomerName.
                return (string.Equals(CustomerName, order.CustomerName)) ? SpecialOrderDate.Equals(order.SpecialOrderDate) : false;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Null names hash as the empty string, so this never throws on a null name. A null
            // name and an empty name share a hash but are unequal under Equals, which hash codes
            // allow. The hash uses the same two values Equals compares, so equal objects get equal
            // hashes.
            return (CustomerName ?? string.Empty).GetHashCode() ^ SpecialOrderDate.GetHashCode();
        }
        #endregion
    }

    /// <summary>
    /// Carries only a customer name, with no change notification.
    /// </summary>
    public class SpecialOrderDetailUIModel : BaseUIModel<long>
    {
        public string CustomerName { get; set; }
    }

}
