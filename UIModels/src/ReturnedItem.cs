/*
 * Holds the editable state of one returned line in a vendor return and reports errors for it by
 * column name. Each setter stores its value and raises a change notification under the property's
 * name. SelectedPO also announces SelectedPOPODs, which is rebuilt from the selected order's
 * active detail lines on every read. The indexer combines UPC, QuantityReturned, SelectedPO and
 * VendorAction into error text. The purchase order checks apply to only two vendor actions.
 * Serialized non-firearm items start as an empty collection, while returned firearms start null
 * until assigned.
 */
using AxisBusinessService.Model.DataModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AxisBusinessService.Model.Enums;

namespace UIModels
{
    /// <summary>
    /// One line of a vendor return. Validation is done through the string indexer.
    /// </summary>
    public class ReturnedItem: BaseUIModel<long>
    {
        #region private members

        private long _VendorReturnID;
        private long? _PurchaseOrderDetailID;
        private string _UPC = string.Empty;
        private int _QuantityReturned;
        private string _Reason = string.Empty;
        private VendorAction _vendorAction;
        private int _returnedBy;
        private ShippingPaidBy _shippingPaidBy;
        private decimal _voHAdjustment;
        private long? _systemPOPurchaseOrderDetailId;
        /// <summary>
        /// The selected order decides which UPCs the UPC rule accepts and whether the SelectedPO
        /// rule passes, so reassigning it can change both error texts.
        /// </summary>
        private Receiving.PurchaseOrderModel _selectedPO;
        private VendorReturn _vendorReturn;
        /// <summary>
        /// Starts as an empty collection, so readers get a non-null value unless null is assigned
        /// later.
        /// </summary>
        private ObservableCollection<SerialTrack> _returnedSerializedNonFirearms = new ObservableCollection<SerialTrack>();
        /// <summary>
        /// Has no initializer and stays null until ReturnedFirearms is assigned.
        /// </summary>
        private ICollection<ReturnedFirearm> _returnedFirearms;
        #endregion

        #region public properties

        public long VendorReturnID
        {
            get { return _VendorReturnID; }
            set { _VendorReturnID = value;
                OnPropertyChanged("VendorReturnID");
            }
        }

        public long? PurchaseOrderDetailID
        {
            get { return _PurchaseOrderDetailID; }
            set { _PurchaseOrderDetailID = value;
                OnPropertyChanged("PurchaseOrderDetailID");
            }
        }

        public string UPC
        {
            get { return _UPC; }
            set { _UPC = value;
                OnPropertyChanged("UPC");
            }
        }

        public int QuantityReturned
        {
            get { return _QuantityReturned; }
            set { _QuantityReturned = value;
                OnPropertyChanged("QuantityReturned");
            }
        }

        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value;
                OnPropertyChanged("Reason");
            }
        }

        public int ReturnedBy
        {
            get { return _returnedBy; }
            set
            {
                _returnedBy = value;
                OnPropertyChanged("ReturnedBy");
            }
        }

        public VendorAction VendorAction
        {
            get { return _vendorAction; }
            // Only VendorAction is announced, although the UPC and SelectedPO error texts both
            // read this value.
            set
            {
                _vendorAction = value;
                OnPropertyChanged("VendorAction");
            }
        }

        public ShippingPaidBy ShippingPaidBy
        {
            get { return _shippingPaidBy; }
            set
            {
                _shippingPaidBy = value;
                OnPropertyChanged("ShippingPaidBy");
            }
        }

        public long? SystemPOPurchaseOrderDetailID
        {
            get { return _systemPOPurchaseOrderDetailId; }
            set
            {
                _systemPOPurchaseOrderDetailId = value;
                OnPropertyChanged("SystemPOPurchaseOrderDetailID");
            }
        }

        public decimal VOHAdjustment
        {
            get { return _voHAdjustment; }
            set
            {
                _voHAdjustment = value;
                OnPropertyChanged("VOHAdjustment");
            }
        }

        /// <summary>
        /// The UPC error text also depends on this value, yet only SelectedPO and SelectedPOPODs
        /// are announced.
        /// </summary>
        public Receiving.PurchaseOrderModel SelectedPO
        {
            get { return _selectedPO; }
            // SelectedPOPODs depends on SelectedPO, so both notifications are raised.
            set { _selectedPO = value; OnPropertyChanged("SelectedPO"); OnPropertyChanged("SelectedPOPODs"); }
        }

        /// <summary>
        /// Returns the distinct, trimmed UPCs of active lines on the selected purchase order. It is
        /// empty when none is selected or the ID is 0. A detail line with a null UPC would throw at
        /// Trim.
        /// </summary>
        public List<string> SelectedPOPODs {
            get
            {
                // A fresh list is built on each read, so adding to the result does not change the
                // purchase order, and the indexer rebuilds it on each UPC check.
                var list = new List<string>();
                if (_selectedPO != null && _selectedPO.PurchaseOrderID != 0)
                {
                    // Lines are filtered before trimming and deduplicated after it. For example,
                    // active lines " 123" and "123" plus an inactive "456" yield ["123"].
                    var pods = _selectedPO.PurchaseOrderDetails.Where(n => n.Active).Select(n => n.UPC.Trim()).Distinct();
                    list.AddRange(pods);
                }
                return list;
            }
        }

        public ObservableCollection<SerialTrack> ReturnedSerializedNonFirearms {
            get
            {
                return _returnedSerializedNonFirearms;
            }
            set
            {
                // Assigning the same instance again skips the notification.
                if (value == _returnedSerializedNonFirearms) return;
                _returnedSerializedNonFirearms = value;
                OnPropertyChanged("ReturnedSerializedNonFirearms");
            }
        }
        #endregion

        #region Navigational Properties

        public virtual VendorReturn VendorReturn
        {
            get { return _vendorReturn; }
            set
            {
                _vendorReturn = value;
                OnPropertyChanged("VendorReturn");
            }
        }

        public virtual ICollection<ReturnedFirearm> ReturnedFirearms
        {
            get { return _returnedFirearms; }
            set
            {
                _returnedFirearms = value;
                OnPropertyChanged("ReturnedFirearms");
            }
        }

        #endregion
        #region Validation

        /// <summary>
        /// Returns the error text for a column, or null when the column is valid. The purchase
        /// order rules apply only to RepairAndReturn and ReplaceWithNew. Other vendor actions pass without
        /// a purchase order and accept any non-blank UPC.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                // Column names are matched exactly and case-sensitively. Any name other than the
                // three below falls through to null.
                if (columnName == "UPC")
                {
                    // The blank check runs first, so the Trim calls further down never see a null
                    // UPC.
                    if (String.IsNullOrWhiteSpace(UPC))
                        return "UPC may not be blank";
                    else if (SelectedPO != null && SelectedPO.PurchaseOrderID != 0 && !SelectedPOPODs.Contains(UPC.Trim()))
                    {
                        // This branch is reached only with a real order selected and a trimmed UPC
                        // that is not among its active UPCs. Contains compares exactly, so " abc "
                        // matches "abc" but "ABC" does not. Any other vendor action leaves this
                        // branch without an error.
                        if (VendorAction == VendorAction.RepairAndReturn)
                            return "Vendor Action of Repair and Return requires a UPC from the selected Purchase Order.";
                        else if (VendorAction == VendorAction.ReplaceWithNew)
                            return "Vendor Action of Replace with New requires a UPC from the selected Purchase Order.";
                    }
                }
                else if (columnName == "QuantityReturned")
                {
                    // Zero and negative quantities are rejected. A quantity of 1 passes.
                    if (QuantityReturned < 1)
                        return "Qty Returned must be greater than zero.";
                }
                else if (columnName == "SelectedPO")
                {
                    // A purchase order ID of 0 counts the same as no selection.
                    if (SelectedPO == null || SelectedPO.PurchaseOrderID == 0)
                    {
                        // With no real order, only these two actions fail. Any other action
                        // reaches the final null.
                        if (VendorAction == VendorAction.RepairAndReturn)
                            return "Vendor Action of Repair and Return requires a selected Purchase Order.";
                        else if (VendorAction == VendorAction.ReplaceWithNew)
                            return "Vendor Action of Replace with New requires a selected Purchase Order.";
                    }
                }
                // Null is the result for every valid column and for unknown column names.
                return null;
            }
        }

        #endregion
    }
}
