/*
 * Stores a store's FFL licence record: licensee address, licence number, agency details, seven
 * weekly closing-day flags, and links to a vendor and to two inventories. Every setter raises
 * PropertyChanged. Validation runs through IDataErrorInfo. The indexer returns one message for a
 * named property. Error passes every public property name through the indexer and joins the
 * messages. IsValid is true only when that joined text is empty. ConvertToModel copies the scalar
 * licence fields into an FFLModel, leaving the vendor, inventory and update-audit fields behind.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;

    using Axis.Shared.Common.Helpers;
    using TALLARIO.DataLayer.Interfaces;
    using System.Collections.Generic;
    using AxisBusinessService.Model.DataModels;

    public class FFL : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Backing Fields
        private int _FFLID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// All seven string fields the indexer checks start as "", so a fresh FFL fails seven
        /// required-field rules and Error lists seven messages until they are filled.
        /// </summary>
        private string _TradeName = string.Empty;
        private string _FFLAddress = string.Empty;
        private string _FFLCity = string.Empty;
        private string _FFLState = string.Empty;
        private string _FFLZip = string.Empty;
        private string _FFLNumber = string.Empty;
        private bool _NFADealer;
        private string _AgencyName = string.Empty;
        private string _AgencyAddress = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// All closing flags start false, so a new record counts as open every day of the week
        /// until a flag is set.
        /// </summary>
        private bool _SundayClosed = false;
        private bool _MondayClosed = false;
        private bool _TuesdayClosed = false;
        private bool _WednesdayClosed = false;
        private bool _ThursdayClosed = false;
        private bool _FridayClosed = false;
        private bool _SaturdayClosed = false;
        private bool _ShowFullFFLNumInForms = false;
        /// <summary>
        /// Stays at DateTime.MinValue until assigned; ConvertToModel passes it to the model
        /// unchanged.
        /// </summary>
        private DateTime _DateActive;
        /// <summary>
        /// Null means no vendor id is set. The Vendor reference is a separate field, and setting
        /// either one leaves the other unchanged.
        /// </summary>
        private int? _VendorID;
        private bool _IsForm331012Enabled;
        private Vendor _Vendor;
        private ICollection<FirearmInventory> _FirearmInventories;
        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories;
        #endregion

        #region Constructors
        public FFL()
        {
        }
        #endregion

        #region INotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached; with no subscribers the field is null
        /// and nothing happens.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion

        #region Properties
        public int FFLID
        {
            get { return this._FFLID; }
            set
            {
                this._FFLID = value;
                // The literal must match the property name exactly, or listeners keyed on names
                // will miss the change. The event fires on every assignment, even when the value
                // is unchanged.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFLID"));
            }
        }

        public int CompanyID
        {
            get { return this._CompanyID; }
            set
            {
                this._CompanyID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return this._StoreID; }
            set
            {
                this._StoreID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }

        public string TradeName
        {
            get { return this._TradeName; }
            set
            {
                this._TradeName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TradeName"));
            }
        }

        public string FFLAddress
        {
            get { return this._FFLAddress; }
            set
            {
                this._FFLAddress = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFLAddress"));
            }
        }

        public string FFLCity
        {
            get { return this._FFLCity; }
            set
            {
                this._FFLCity = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFLCity"));
            }
        }

        public string FFLState
        {
            get { return this._FFLState; }
            set
            {
                this._FFLState = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFLState"));
            }
        }

        public string FFLZip
        {
            get { return this._FFLZip; }
            set
            {
                this._FFLZip = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFLZip"));
            }
        }

        public string FFLNumber
        {
            get { return this._FFLNumber; }
            set
            {
                this._FFLNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFLNumber"));
            }
        }

        public bool NFADealer
        {
            get { return this._NFADealer; }
            set
            {
                this._NFADealer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NFADealer"));
            }
        }

        public string AgencyName
        {
            get { return this._AgencyName; }
            set
            {
                this._AgencyName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AgencyName"));
            }
        }

        public string AgencyAddress
        {
            get { return this._AgencyAddress; }
            set
            {
                this._AgencyAddress = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AgencyAddress"));
            }
        }

        public int UpdateUserID
        {
            get { return this._UpdateUserID; }
            set
            {
                this._UpdateUserID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get { return this._UpdateDateTime; }
            set
            {
                this._UpdateDateTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        public string UpdateMachineName
        {
            get { return this._UpdateMachineName; }
            set
            {
                this._UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get { return this._Active; }
            set
            {
                this._Active = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
            }
        }

        /// <summary>
        /// Each day has its own flag, and nothing here limits how many may be true, so a record
        /// with all seven closed is accepted.
        /// </summary>
        public bool SundayClosed
        {
            get { return this._SundayClosed; }
            set
            {
                this._SundayClosed = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SundayClosed"));
            }
        }

        public bool MondayClosed
        {
            get { return this._MondayClosed; }
            set
            {
                this._MondayClosed = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MondayClosed"));
            }
        }

        public bool TuesdayClosed
        {
            get { return this._TuesdayClosed; }
            set
            {
                this._TuesdayClosed = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TuesdayClosed"));
            }
        }

        public bool WednesdayClosed
        {
            get { return this._WednesdayClosed; }
            set
            {
                this._WednesdayClosed = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("WednesdayClosed"));
            }
        }

        public bool ThursdayClosed
        {
            get { return this._ThursdayClosed; }
            set
            {
                this._ThursdayClosed = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ThursdayClosed"));
            }
        }

        public bool FridayClosed
        {
            get { return this._FridayClosed; }
            set
            {
                this._FridayClosed = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FridayClosed"));
            }
        }

        public bool SaturdayClosed
        {
            get { return this._SaturdayClosed; }
            set
            {
                this._SaturdayClosed = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SaturdayClosed"));
            }
        }

        /// <summary>
        /// Copied to the model as IsFullFFLNumberDisplayedInForms; this class only stores it.
        /// </summary>
        public bool ShowFullFFLNumInForms
        {
            get { return this._ShowFullFFLNumInForms; }
            set
            {
                this._ShowFullFFLNumInForms = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ShowFullFFLNumInForms"));
            }
        }

        public DateTime DateActive
        {
            get { return this._DateActive; }
            set
            {
                this._DateActive = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DateActive"));
            }
        }

        /// <summary>
        /// Gets or sets the vendor ID
        /// </summary>
        public Nullable<int> VendorID
        {
            get { return this._VendorID; }
            set
            {
                this._VendorID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorID"));
            }
        }

        /// <summary>
        /// Display Form 331012 on this FFL
        /// </summary>
        public bool IsForm331012Enabled
        {
            // Copied to the model under the name IsForm3310_12Enabled.
            get { return this._IsForm331012Enabled; }
            set
            {
                this._IsForm331012Enabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsForm331012Enabled"));
            }
        }

        /// <summary>
        /// Gets or sets the vendor
        /// </summary>
        public virtual Vendor Vendor
        {
            // Virtual so Entity Framework proxies can override it for lazy loading; it is null
            // until assigned or loaded.
            get { return this._Vendor; }
            set
            {
                this._Vendor = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vendor"));
            }
        }

        /// <summary>
        /// Gets or sets the firearm inventories.
        /// </summary>
        public virtual ICollection<FirearmInventory> FirearmInventories
        {
            get
            {
                // Created on first read when null, so the getter never returns null, even after
                // the setter assigned null. The lazy creation raises no PropertyChanged.
                if (this._FirearmInventories == null)
                    this._FirearmInventories = new HashSet<FirearmInventory>();

                return this._FirearmInventories;
            }

            set
            {
                this._FirearmInventories = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FirearmInventories"));
            }
        }

        /// <summary>
        /// Gets or sets the gunsmith firearm inventories.
        /// </summary>
        public virtual ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories
        {
            get
            {
                // Same lazy pattern as FirearmInventories: a null field is replaced by an empty
                // HashSet on first read.
                if (this._GunsmithFirearmInventories == null)
                    this._GunsmithFirearmInventories = new HashSet<GunsmithFirearmInventory>();

                return this._GunsmithFirearmInventories;
            }

            set
            {
                this._GunsmithFirearmInventories = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GunsmithFirearmInventories"));
            }
        }

        #endregion

        #region IDataErrorInfo Members
        public string this[string propertyName]
        {
            get
            {
                // A check runs only when the requested name matches it, and the first failing rule
                // returns at once. IsNullOrWhiteSpace treats null, "" and "   " alike, so a
                // TradeName of "   " returns the trade-name message.
                if (propertyName == "TradeName" && string.IsNullOrWhiteSpace(this.TradeName))
                    return "The FFL Trade name must be specified";

                if (propertyName == "FFLAddress" && string.IsNullOrWhiteSpace(this.FFLAddress))
                    return "The FFL licensee's address must be specified";

                if (propertyName == "FFLCity" && string.IsNullOrWhiteSpace(this.FFLCity))
                    return "The FFL licensee's city must be specified";

                // Zip is checked in two stages. A blank value gives the required message.
                // Otherwise ValidationHelper.IsValidZip decides whether the format message is
                // returned. A zip that passes both falls through the remaining checks, none of
                // which match, and ends at null.
                if (propertyName == "FFLZip")
                {
                    if (string.IsNullOrWhiteSpace(this.FFLZip) || string.IsNullOrEmpty(this.FFLZip))
                        return "The FFL licensee's zip code must be specified";
                    else if (!ValidationHelper.IsValidZip(this.FFLZip))
                        return "Invalid FFL licensee's zip code specified";
                }

                // Same two stages as zip: a blank value gives the required message, and anything
                // else goes to ValidationHelper.IsValidFFL for the format check.
                if (propertyName == "FFLNumber")
                {
                    if (string.IsNullOrWhiteSpace(this.FFLNumber) || string.IsNullOrEmpty(this.FFLNumber))
                        return "The FFL Number must be specified";
                    else if (!ValidationHelper.IsValidFFL(this.FFLNumber))
                        return "Invalid FFL Number specified";
                }

                if (propertyName == "AgencyName" && string.IsNullOrWhiteSpace(this.AgencyName))
                    return "The Agency Name must be specified";

                if (propertyName == "AgencyAddress" && string.IsNullOrWhiteSpace(this.AgencyAddress))
                    return "The Agency Address, City, State, Zip must be specified";

                // Null means no error for that property. It is returned for names with no rule
                // here, such as FFLState, the closing flags or the collections, and for checked
                // fields that passed.
                return null;
            }
        }

        public string Error
        {
            get
            {
                // Recomputed on every read and never cached, so it always reflects the current
                // field values.
                System.Text.StringBuilder b = new System.Text.StringBuilder();

                // TypeDescriptor lists the public properties, including Error and IsValid. Passing
                // those names to the indexer matches no rule and returns null, so there is no
                // recursion. The indexer reads only the string fields it checks, so this loop
                // never triggers the lazy collections.
                foreach (System.ComponentModel.PropertyDescriptor descriptor in System.ComponentModel.TypeDescriptor.GetProperties(this))
                {
                    var str = this[descriptor.Name];

                    // Adds ", " only between messages. With TradeName and AgencyName both blank,
                    // the result is the two messages joined by a single comma, with no leading
                    // separator. Their order follows the order TypeDescriptor returns the
                    // properties.
                    if (!string.IsNullOrEmpty(str))
                        b.Append((b.Length != 0 ? ", " : "") + str);
                }
                return b.ToString();
            }
        }

        /// <summary>
        /// Each read rebuilds the whole Error string and re-runs every rule. A record built with
        /// the default empty strings is therefore invalid.
        /// </summary>
        public bool IsValid
        {
            get { return string.IsNullOrEmpty(this.Error); }
        }
        #endregion

        /// <summary>
        /// Convert the FFL entity to it's corresponding model
        /// </summary>
        /// <returns></returns>
        public FFLModel ConvertToModel()
        {
            // Copies field by field under the model's names: FFLID becomes Id, CompanyID becomes
            // CompanyId, and the day flags become IsClosed flags. IsValid is not consulted, so an
            // invalid record converts as is. VendorID, Vendor, both inventories and the three
            // update-audit fields are not assigned by this method.
            FFLModel modelInstance = new FFLModel();
            modelInstance.Active = this.Active;
            modelInstance.AgencyAddress = this.AgencyAddress;
            modelInstance.AgencyName = this.AgencyName;
            modelInstance.CompanyId = this.CompanyID;
            modelInstance.DateActive = this.DateActive;
            modelInstance.FFLAddress = this.FFLAddress;
            modelInstance.FFLCity = this.FFLCity;
            modelInstance.FFLNumber = this.FFLNumber;
            modelInstance.FFLState = this.FFLState;
            modelInstance.FFLZip = this.FFLZip;
            modelInstance.Id = this.FFLID;
            modelInstance.IsClosedFriday = this.FridayClosed;
            modelInstance.IsClosedMonday = this.MondayClosed;
            modelInstance.IsClosedSaturday = this.SaturdayClosed;
            modelInstance.IsClosedSunday = this.SundayClosed;
            modelInstance.IsClosedThursday = this.ThursdayClosed;
            modelInstance.IsClosedTuesday = this.TuesdayClosed;
            modelInstance.IsClosedWednesday = this.WednesdayClosed;
            modelInstance.IsForm3310_12Enabled = this.IsForm331012Enabled;
            modelInstance.IsFullFFLNumberDisplayedInForms = this.ShowFullFFLNumInForms;
            modelInstance.IsNFADealer = this.NFADealer;
            modelInstance.StoreId = this.StoreID;
            modelInstance.TradeName = this.TradeName;

            // Returns a new instance each call; later changes to this entity do not reach an
            // earlier model.
            return modelInstance;
        }
    }
}
