/*
 * A notifying model for one firearm inventory record, built on ReceivedSerialItem and adding
 * stock, pricing, reservation, consignment and scan details. Each setter stores its value and then
 * raises OnPropertyChanged with the property's name. The string indexer acts as per-property
 * validation: it returns a message when the named property breaks its rule and null otherwise.
 * Three of those rules apply only when IsConsignment is true. IsEditable is derived from
 * InventoryNumber and has no backing field.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Axis.Shared.Common.Helpers;

namespace UIModels
{
    public class FirearmInventory : ReceivedSerialItem
    {
        #region private fields

        private int _InventoryNumber;
        /// <summary>
        /// Most string fields start as empty strings, so their getters return "" rather than null
        /// until assigned. _ReservedPersonName and _ConsignmentFeeType are the exceptions and start
        /// null.
        /// </summary>
        private string _firearmDescription = string.Empty;
        private string _Status = string.Empty;
        private string _Location = string.Empty;
        /// <summary>
        /// Nullable flags and amounts start null, which keeps "not yet known" apart from false or
        /// zero.
        /// </summary>
        private bool? _PublicDisplay = null;
        private bool? _Antique = null;
        private bool? _HideRetail = null;
        private int? _ImporterID = null;
        private long? _InvNbr = null;
        private string _NewUsed = string.Empty;
        private decimal? _SalesPrice = null;
        private decimal? _ReturnAmount = null;
        private bool _IsSelected;
        private bool _IsReserved = false;
        private string _ReservedPersonName = null;
        private string _ConsignmentFeeType = null;
        private bool _IsConsignment;
        private decimal? _ConsignmentFeeAmount = null;
        private decimal? _MinimumPrice = null;
        private long _SpecialOrderDetailID;
        private int _FFLID;
        private bool _hasException;
        private DateTime? _lastScanDateTime;

        #endregion private fields

        #region constructors

        /// <summary>
        /// Sets four fields inherited from ReceivedSerialItem to empty strings, so they start
        /// non-null like the string fields declared here.
        /// </summary>
        public FirearmInventory()
        {
            _importer = string.Empty;
            _gaugeCaliber = string.Empty;
            _typeOfAction = string.Empty;
            _model = string.Empty;
        }

        #endregion constructors
        #region public properties

        /// <summary>
        /// Every setter in this region raises OnPropertyChanged with a string literal, so a renamed
        /// property also needs its literal updated, or bound views stop refreshing.
        /// </summary>
        public int InventoryNumber
        {
            get { return _InventoryNumber; }
            set
            {
                _InventoryNumber = value;
                OnPropertyChanged("InventoryNumber");
            }
        }

        public string FirearmDescription
        {
            get { return _firearmDescription; }
            set
            {
                _firearmDescription = value;
                OnPropertyChanged("FirearmDescription");
            }
        }

        public string Status
        {
            get { return _Status; }
            set { _Status = value; OnPropertyChanged("Status"); }
        }

        public string Location
        {
            get { return _Location; }
            set { _Location = value; OnPropertyChanged("Location"); }
        }

        public bool? PublicDisplay
        {
            get { return _PublicDisplay; }
            set { _PublicDisplay = value; OnPropertyChanged("PublicDisplay"); }
        }

        public bool? Antique
        {
            get { return _Antique; }
            set { _Antique = value; OnPropertyChanged("Antique"); }
        }

        public bool? HideRetail
        {
            get { return _HideRetail; }
            set { _HideRetail = value; OnPropertyChanged("HideRetail"); }
        }

        public int? ImporterID
        {
            get { return _ImporterID; }
            set { _ImporterID = value; OnPropertyChanged("ImporterID"); }
        }

        public long? InvNbr
        {
            get { return _InvNbr; }
            set { _InvNbr = value; OnPropertyChanged("InvNbr"); }
        }

        public string NewUsed
        {
            get { return _NewUsed; }
            set { _NewUsed = value; OnPropertyChanged("NewUsed"); }
        }

        public decimal? SalesPrice
        {
            get { return _SalesPrice; }
            set { _SalesPrice = value; OnPropertyChanged("SalesPrice"); }
        }

        public decimal? ReturnAmount
        {
            get { return _ReturnAmount; }
            set { _ReturnAmount = value; OnPropertyChanged("ReturnAmount"); }
        }

        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                _IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsReserved
        {
            get
            {
                return _IsReserved;
            }
            set
            {
                _IsReserved = value;
                OnPropertyChanged("IsReserved");
            }
        }

        public string ReservedPersonName
        {
            get
            {
                return _ReservedPersonName;
            }
            set
            {
                _ReservedPersonName = value;
                OnPropertyChanged("ReservedPersonName");
            }
        }

        public string ConsignmentFeeType
        {
            get
            {
                return _ConsignmentFeeType;
            }
            set
            {
                _ConsignmentFeeType = value;
                OnPropertyChanged("ConsignmentFeeType");
            }
        }

        public bool IsConsignment
        {
            get
            {
                return _IsConsignment;
            }
            set
            {
                _IsConsignment = value;
                OnPropertyChanged("IsConsignment");
            }
        }

        public decimal? ConsignmentFeeAmount
        {
            get
            {
                return _ConsignmentFeeAmount;
            }
            set
            {
                _ConsignmentFeeAmount = value;
                OnPropertyChanged("ConsignmentFeeAmount");
            }
        }

        public decimal? MinimumPrice
        {
            get
            {
                return _MinimumPrice;
            }
            set
            {
                _MinimumPrice = value;
                OnPropertyChanged("MinimumPrice");
            }
        }

        public long SpecialOrderDetailID
        {
            get
            {
                return _SpecialOrderDetailID;
            }
            set
            {
                _SpecialOrderDetailID = value;
                OnPropertyChanged("SpecialOrderDetailID");
            }
        }

        public int FFLID
        {
            get
            {
                return _FFLID;
            }
            set
            {
                _FFLID = value;
                OnPropertyChanged("FFLID");
            }
        }

        public bool HasException
        {
            get
            {
                return _hasException;
            }
            set
            {
                _hasException = value;
                OnPropertyChanged("HasException");
            }
        }

        /// <summary>
        /// The override returns a message for the named property or null when it passes. Required
        /// text fields fail when null, empty or whitespace only, and Cost fails only when it has no
        /// value, so zero is accepted.
        /// </summary>
        public override string this[string propertyName]
        {
            get
            {
                // This check sits outside the else-if chain below. For "Manufacturer" with a value
                // present, no branch of the chain matches and the method falls through to null.
                if (propertyName == "Manufacturer" && string.IsNullOrWhiteSpace(Manufacturer))
                {
                    return "Manufacturer must be specified";
                }
                if (propertyName == "Model")
                {
                    if (string.IsNullOrWhiteSpace(Model))
                    {
                        return "Model must be specified";
                    }
                }
                else if (propertyName == "SerialNumber")
                {
                    if (string.IsNullOrWhiteSpace(SerialNumber))
                    {
                        return "Serial Number must be specified";
                    }
                }
                else if (propertyName == "GaugeCaliber")
                {
                    if (string.IsNullOrWhiteSpace(GaugeCaliber))
                    {
                        return "Gauge/Caliber must be specified";
                    }
                }
                else if (propertyName == "Cost")
                {
                    if (!Cost.HasValue)
                    {
                        return "Cost must be specified";
                    }
                }
                else if (propertyName == "Importer")
                {
                    if (string.IsNullOrWhiteSpace(Importer))
                    {
                        return "Importer must be specified";
                    }
                }
                else if (propertyName == "MinimumPrice")
                {
                    // Consignment-only rule: a non-consignment item with no MinimumPrice is valid.
                    // The same pattern applies to SalesPrice and ConsignmentFeeAmount below.
                    if (IsConsignment)
                    {
                        if (!MinimumPrice.HasValue)
                        {
                            return "Minimum Amount must be specified";
                        }
                    }
                }
                else if (propertyName == "SalesPrice")
                {
                    if (IsConsignment)
                    {
                        if (!SalesPrice.HasValue)
                        {
                            return "Sales Price must be specified";
                        }
                    }
                }
                else if (propertyName == "ConsignmentFeeAmount")
                {
                    if (IsConsignment)
                    {
                        if (!ConsignmentFeeAmount.HasValue)
                        {
                            return "Consignment Fee Amount or Percentage must be specified";
                        }
                    }
                }
                else if (propertyName == "BarrelLength")
                {
                    // BarrelLength is optional: null passes, and a value passes only when it is
                    // below 1000. For example, 999 is accepted and 1000 is rejected.
                    if (BarrelLength.HasValue)
                    {
                        if (BarrelLength.Value >= 1000)
                        {
                            return "Invalid barrel length";
                        }
                    }
                }

                // Reached when the name matches no rule or the value satisfies its rule.
                return null;
            }
        }
        #endregion public properties
        #region added to support firearm manual scan
        /// <summary>
        /// Nullable, so it stays null until a scan time is assigned.
        /// </summary>
        public DateTime? LastScanDateTime
        {
            get
            {
                return this._lastScanDateTime;
            }
            set
            {
                this._lastScanDateTime = value;
                this.OnPropertyChanged("LastScanDateTime");
            }
        }
        /// <summary>
        /// Any nonzero InventoryNumber gives true, including a negative one. The default of 0 gives
        /// false.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return InventoryNumber != 0 ? true : false;
            }
        }
        #endregion
    }
}
