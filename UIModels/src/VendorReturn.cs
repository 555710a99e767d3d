/*
 * Holds a vendor return's RMA number, return date, returned items and vendor, and raises a change
 * notification from every setter. The indexer checks only RMANumber and ReturnedItems; any other
 * property name gets null. HideErrors has no getter, so the flag it sets is read only by the
 * indexer, which skips both checks while it is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UIModels
{
    /// <summary>
    /// Screen model for a return to a vendor. Setting HideErrors to true turns off every check in
    /// the indexer.
    /// </summary>
    public class VendorReturn : BaseUIModel<Int64>
    {
        /// <summary>
        /// Starts empty, so a new return fails the RMA check until a number is entered; a number of
        /// only spaces fails as well.
        /// </summary>
        string _rmaNumber = string.Empty; 
        /// <summary>
        /// Not nullable and never checked by the indexer, so a return that is never given a date
        /// holds DateTime.MinValue.
        /// </summary>
        private DateTime _returnDate;
        private bool _canUserDelete;
        private bool _isSelectedForVendorReturn;

        /// <summary>
        /// False by default, so the checks run until HideErrors is set to true.
        /// </summary>
        private bool _HideErrors;
        private Int64? _ReturnsSystemPoId;
        private ICollection<ReturnedItem> _ReturnedItems;
        private Vendor _Vendor;
        public string RMANumber { get { return _rmaNumber; } set { _rmaNumber = value; OnPropertyChanged("RMANumber"); } }
        public DateTime ReturnDate { get { return _returnDate; } set { _returnDate = value; OnPropertyChanged("ReturnDate"); } }
        public bool CanUserDelete { get { return _canUserDelete; } set { _canUserDelete = value; OnPropertyChanged("CanUserDelete"); } }
        public bool IsSelectedForVendorReturn { get { return _isSelectedForVendorReturn; } set { _isSelectedForVendorReturn = value; OnPropertyChanged("IsSelectedForVendorReturn"); } }

        /// <summary>
        /// Write-only. Raising change with an empty name tells bindings every property changed, so
        /// all error markers are re-read at once.
        /// </summary>
        public bool HideErrors { set { _HideErrors = value; OnPropertyChanged(string.Empty); } }
        public virtual Int64? ReturnsSystemPoId
        {
            get { return _ReturnsSystemPoId; }
            set
            {
                _ReturnsSystemPoId = value; OnPropertyChanged("ReturnsSystemPoId");
            }
        }
        public virtual ICollection<ReturnedItem> ReturnedItems
        {
            get { return _ReturnedItems; }
            set
            {
                _ReturnedItems = value; OnPropertyChanged("ReturnedItems");
            }
        }

        public virtual Vendor Vendor
        {
            get { return _Vendor; }
            set
            {
                _Vendor = value; OnPropertyChanged("Vendor");
            }
        }

        public override string this[string columnName]
        {
            get
            {
                // Tested before the switch, so while errors are hidden even a null ReturnedItems
                // raises nothing.
                if (_HideErrors)
                    return null;
                else
                {
                    switch (columnName)
                    {
                        case "RMANumber":
                            if (string.IsNullOrWhiteSpace(RMANumber))
                                return "RMA Number may not be blank";
                            break;
                        // Only active items count. Joins the items' Error texts. Throws if
                        // ReturnedItems is null.
                        case "ReturnedItems":
                            // Inactive items are dropped even when they carry errors. With two
                            // active items whose errors are "Qty missing" and "Bad serial", the
                            // message is "Qty missing Bad serial".
                            var tempString = string.Join(" ",
                                ReturnedItems.Where(n => n.Active).Where(n => !string.IsNullOrEmpty(n.Error)).Select(n => n.Error));
                            // A joined text of only spaces counts as no error and falls through to
                            // null.
                            if (!string.IsNullOrWhiteSpace(tempString))
                                return tempString;
                            break;
                    }
                    // Reached after a passing check or for any name the switch does not list.
                    return null;
                }
            }

        }
    }
}
